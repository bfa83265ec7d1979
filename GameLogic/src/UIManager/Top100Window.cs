/*
 * Window that hosts the top-100 panel, opening the panel with the window and clearing it on close.
 */
using UI;
using UnityEngine;

namespace UIManager
{
    public class Top100Window : Window
    {
        [SerializeField] private Top100Players _top100Players;
        

        public override void Open()
        {
            base.Open();
            _top100Players.Open();
        }

        public override void ReOpen(object[] args)
        {
            base.ReOpen(args);
            // ReOpen runs this Open too, so the panel is reset to the global tab.
            Open();
        }

        public override void Close(bool removeFromStack = true)
        {
            // Cleared first, so the pooled rows and event subscriptions are released whenever the
            // window closes.
            _top100Players.Clear();
            base.Close(removeFromStack);
        }
    }
}

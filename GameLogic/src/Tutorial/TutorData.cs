/*
 * Keeps the tutorial chains and a separate list of help chains, restores their completion from the
 * chain names stored in the user profile, and reports which tutorial chain comes next. Only
 * tutorial chains count toward TutorComplete, GetNextTutorChain and IsChainComplete. Help chains
 * are reached by name through GetHelpChain, which returns null for an unknown name.
 */
using System;
using System.Collections.Generic;
using Google.Protobuf.Collections;
using UnityEngine;

namespace Tutorial
{
    [Serializable]
    public class TutorData
    {
        [SerializeField] List<TutorChain> _tutorialChains = new List<TutorChain>();
        [SerializeField] List<TutorChain> _helpsChains = new List<TutorChain>();
        
        /// <summary>
        /// An empty tutorial chain list counts as complete.
        /// </summary>
        public bool TutorComplete
        {
            get
            {
                foreach (var tutorChain in _tutorialChains)
                {
                    if (!tutorChain.Complete)
                        return false;
                }

                return true;
            }
        }


        public TutorChain GetNextTutorChain()
        {
            TutorChain result = null;
            foreach (var chain in _tutorialChains)
            {
                if (chain.Complete)
                    continue;
                result = chain;
                break;
            }

            return result;
        }


        /// <summary>
        /// Иницианилизирует цепочки туториала, тем значением, что записано в пользователе при входе
        /// </summary>
        public void UpdateChainFromProfile(RepeatedField<string> completedChains)
        {
            // Every chain's flag is overwritten, so a chain missing from completedChains is reset
            // to incomplete. A chain counts as complete when looking up its Name yields a
            // non-empty string.
            for (int i = 0; i < _tutorialChains.Count; i++)
            {
                var chain = _tutorialChains[i];
                chain.Complete = !completedChains.Find(a => (chain.Name.Equals(a))).IsNullOrEmpty();
            }

            for (int i = 0; i < _helpsChains.Count; i++)
            {
                var chain = _helpsChains[i];
                chain.Complete = !completedChains.Find(a => (chain.Name.Equals(a))).IsNullOrEmpty();
            }
        }


        public bool IsChainComplete(string chainName)
        {
            // A name that matches no tutorial chain gives false.
            var curItem = _tutorialChains.Find(a => a.Name.Equals(chainName));
            return curItem != null && curItem.Complete;
        }

        public TutorChain GetHelpChain(string helpChainName)
        {
            return _helpsChains.Find(tc => tc.Name.Equals(helpChainName));
        }
    }
}

/*
 * Holds the sound resource set in the Unity inspector for each of four builder buttons and exposes
 * each one read-only. The start-match button behaviours read their sound from here.
 */
using UnityEngine;

namespace Builder
{
    public class BuilderButtonsSoundData : MonoBehaviour
    {
        [SerializeField] private ResourceNames _autoButtonSound;
        [SerializeField] private ResourceNames _cancelButtonSound;
        [SerializeField] private ResourceNames _saveButtonSound;
        [SerializeField] private ResourceNames _startMatchButtonSound;


        public ResourceNames AutoButtonSound => _autoButtonSound;

        public ResourceNames CancelButtonSound => _cancelButtonSound;

        public ResourceNames SaveButtonSound => _saveButtonSound;

        public ResourceNames StartMatchButtonSound => _startMatchButtonSound;
    }
}

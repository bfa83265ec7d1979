/*
 * Settings flags; DefaultBalancerKey picks the server entry used for the general config URL.
 */
using System;
using UnityEngine;
using Newtonsoft.Json;

namespace Params
{
    [Serializable]
    public class Settings
    {
        public bool Debug;
        public string DefaultBalancerKey;
    }
}

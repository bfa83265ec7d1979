/*
 * Runs HTTP GET downloads as coroutines and reports each result to a callback. Instance finds a
 * SelravexWWWHelper already in the scene, or adds one to a new GameObject, and caches it. ExecWWW
 * then starts DownloadAndAct on that object, so each download runs only while that object is
 * alive.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

namespace ServerConnection
{
    public class SelravexWWWHelper : MonoBehaviour
    {
        private static SelravexWWWHelper _instance;

        public static SelravexWWWHelper Instance
        {
            get
            {
                // The scene is searched first, so a helper placed there by hand is reused rather
                // than duplicated.
                if (_instance == null)
                {
                    var instance = FindObjectOfType(typeof(SelravexWWWHelper));

                    if (instance == null)
                    {
                        _instance = new GameObject(typeof(SelravexWWWHelper).ToString()).AddComponent<SelravexWWWHelper>();
                    }
                    else
                    {
                        _instance = instance as SelravexWWWHelper;
                    }

                    if (_instance == null)
                    {
                        Debug.LogError("An instance of " + typeof(SelravexWWWHelper) + " is not found or cant created !!!");
                    }
                }
                return _instance;
            }
        }

        public void ExecWWW(object url, System.Action<object, UnityWebRequest> action)
        {
            StartCoroutine(DownloadAndAct(url, action));
        }

        /// <summary>
        /// The callback receives (error text, null) on failure and (url, request) on success. The
        /// request is disposed when the using block ends, so action must read it before it returns.
        /// url is cast with as, so a url that is not a string yields a null address.
        /// </summary>
        static IEnumerator DownloadAndAct(object url, System.Action<object, UnityWebRequest> action)
        {
            string urlStr = url as string;

            using (UnityWebRequest uwr = UnityWebRequest.Get(urlStr)) {
                Debug.Log(string.Format("SelravexWWWHelper.DownloadAndAct('{0}') start;", url.ToString()));
                yield return uwr.SendWebRequest();
                Debug.Log(string.Format("SelravexWWWHelper.DownloadAndAct('{0}') complete;", url.ToString()));
                if (!string.IsNullOrEmpty(uwr.error))
                {
                    Debug.LogWarning(string.Format("<ERROR>:{0}-{1}", url, uwr.error));
                    action(uwr.error, null);
                } else
                {
                    action(url, uwr);
                }
            }
        }
    }
}

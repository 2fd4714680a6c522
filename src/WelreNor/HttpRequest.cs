/*
 * Sends HTTP GET and POST requests with Unity's WWW class and reports each result through
 * callbacks. Every public entry point builds an iterator and hands it to
 * AppInterface.StartCoroutine, so the call returns at once and the result arrives in a later
 * frame. The overloads with string callbacks are for Lua: they wrap the success callback to decode
 * the body as UTF-8 text. The overloads marked DoNotToLua pass byte and message delegates straight
 * to the same two iterators.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Networking;
using System.Collections.Generic;
using System.Text;
using UnityEngine.UI;
using SLua;

namespace WelreNor
{
    public static class HttpRequest
    {
        /// <summary>
        /// Receives the raw response body; the iterators always report success through this type.
        /// </summary>
        public delegate void HttpSuccessCallBack(byte[] data);
        public delegate void HttpFailCallBack(string msg);
        /// <summary>
        /// Callback type for the Lua-facing overloads, which use it for both the decoded body and
        /// the error message.
        /// </summary>
        public delegate void HttpLuaCallBack(string data);

        public static void CreateGetRequest(string url, HttpLuaCallBack successCallBack, HttpLuaCallBack failCallBack)
        {
            HttpSuccessCallBack SuccessCallBack = (byte[] data) =>
            {
                // Decodes the whole body as UTF-8, so a binary response should go through
                // CreateGetRequestRawData instead.
                string text = UTF8Encoding.UTF8.GetString(data);
                successCallBack.Invoke(text);
            };

            HttpFailCallBack FailCallBack = (string msg) =>
            {
                failCallBack.Invoke(msg);
            };

            AppInterface.StartCoroutine(CreateGetRequestItor(url, SuccessCallBack, FailCallBack));
        }

        public static void CreatePostRequest(string url, WWWForm form, HttpLuaCallBack successCallBack, HttpLuaCallBack failCallBack)
        {
            HttpSuccessCallBack SuccessCallBack = (byte[] data) =>
            {
                string text = UTF8Encoding.UTF8.GetString(data);
                successCallBack.Invoke(text);
            };

            HttpFailCallBack FailCallBack = (string msg) =>
            {
                failCallBack.Invoke(msg);
            };

            AppInterface.StartCoroutine(CreatePostRequestItor(url, form, SuccessCallBack, FailCallBack));
        }

        /// <summary>
        /// Success gets the undecoded bytes, while the failure callback is still wrapped to the
        /// string form.
        /// </summary>
        public static void CreateGetRequestRawData(string url, HttpSuccessCallBack successCallBack, HttpLuaCallBack failCallBack)
        {
            HttpFailCallBack FailCallBack = (string msg) =>
            {
                failCallBack.Invoke(msg);
            };

            AppInterface.StartCoroutine(CreateGetRequestItor(url, successCallBack, FailCallBack));
        }

        /// <summary>
        /// Hidden from the Lua binding, so Lua calls to CreateGetRequest resolve to the
        /// string-callback overload.
        /// </summary>
        [DoNotToLua]
        public static void CreateGetRequest(string url, HttpSuccessCallBack successCallBack, HttpFailCallBack failCallBack)
        {
            AppInterface.StartCoroutine(CreateGetRequestItor(url, successCallBack, failCallBack));
        }

        public static IEnumerator CreateGetRequestItor(string url, HttpSuccessCallBack successCallBack, HttpFailCallBack failCallBack)
        {
            using (WWW www = new WWW(url))
            {
                yield return www;

                // A null error means the request completed, so exactly one of the two callbacks
                // runs per request.
                if (www.error == null)
                {
                    successCallBack(www.bytes);
                }
                else
                {
                    failCallBack(www.error);
                }
            }
        }

        [DoNotToLua]
        public static void CreatePostRequest(string url, WWWForm form, HttpSuccessCallBack successCallBack, HttpFailCallBack failCallBack)
        {
            AppInterface.StartCoroutine(CreatePostRequestItor(url, form, successCallBack, failCallBack));
        }

        public static IEnumerator CreatePostRequestItor(string url, WWWForm form, HttpSuccessCallBack successCallBack, HttpFailCallBack failCallBack)
        {
            // Passing a WWWForm makes WWW send a POST with the form as its body.
            using (WWW www = new WWW(url, form))
            {
                yield return www;

                if (www.error == null)
                {
                    successCallBack(www.bytes);
                }
                else
                {
                    failCallBack(www.error);
                }
            }
        }
    }

}

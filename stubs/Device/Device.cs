// Stand-in for the phone and the game's SDK bridge classes on it (system, pay, analytics, push):
// answers the calls that AndroidJavaClass passes on, keyed "Class.member" by the short Java class
// name. Model and version strings, an empty IMSI, a clipboard kept in memory, analytics events
// printed as "[analytics] " lines, remote config answering its default (empty), a plain channel,
// and billing that answers every order unpaid unless a test switches it to paid.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
    public static class Device
    {
        public static class Billing
        {
            /// <summary>Only a test's own call sets this: every order then answers paid.</summary>
            public static bool PaidForTests = false;

            public const string PaidResult = "success";

            /// <summary>A failed order. Code 1 reads as a failure, not a cancel, in every pay plugin.</summary>
            public const string FailedResult = "failed#1";

            /// <summary>How long the SDK's pay screen stays up before the order is answered.</summary>
            public const float AnswerSeconds = 0.5f;
        }

        /// <summary>The text last copied through the SDK.</summary>
        public static string Clipboard { get; private set; }

        /// <summary>Empties the clipboard and switches billing back to unpaid.</summary>
        public static void Reset()
        {
            Clipboard = null;
            Billing.PaidForTests = false;
        }

        private static readonly AndroidJavaObject activity = new AndroidJavaObject("com.unity3d.player.UnityPlayerActivity");

        private static readonly Func<object[], object> Nothing = args => null;

        private static readonly Dictionary<string, Func<object[], object>> answers = new Dictionary<string, Func<object[], object>>
        {
            { "UnityPlayer.currentActivity", args => activity },

            { "SysBridge.getModel", args => "StandInPhone" },
            { "SysBridge.getVersionName", args => "1.0.00" },
            { "SysBridge.getIMSI", args => "" },
            { "SysBridge.copyText", args => { Clipboard = (string)args[args.Length - 1]; return null; } },
            { "SysBridge.comment", Nothing },
            { "SysBridge.callPhone", Nothing },

            { "PayBridge.getSettingMoreGames", args => false },
            { "PayBridge.exit", args => false },
            { "PayBridge.showMoreGames", Nothing },
            { "PayBridge.getChannelID", args => "standin" },
            { "PayBridge.getMainChannelID", args => "standin" },
            { "PayBridge.getActivePluginID", args => 3 },
            { "PayBridge.order", Order },

            { "StatBridge.onEvent", args => Analytics("onEvent", args) },
            { "StatBridge.startLevel", args => Analytics("startLevel", args) },
            { "StatBridge.finishLevel", args => Analytics("finishLevel", args) },
            { "StatBridge.failLevel", args => Analytics("failLevel", args) },
            { "StatBridge.setPlayerLevel", args => Analytics("setPlayerLevel", args) },
            { "StatBridge.pay", args => Analytics("pay", args) },
            { "StatBridge.buy", args => Analytics("buy", args) },
            { "StatBridge.use", args => Analytics("use", args) },
            { "StatBridge.bonus", args => Analytics("bonus", args) },
            { "StatBridge.showFeedBack", Nothing },
            { "StatBridge.flushData", Nothing },
            { "StatBridge.getConfigParams", args => "" },

            { "PushBridge.launchedFromPush", args => false },
            { "PushBridge.signin", Nothing },
            { "PushBridge.setNeedPush", Nothing },
            { "PushBridge.setSigninCount", Nothing },
            { "PushBridge.setSigninType", Nothing },
            { "PushBridge.setUserName", Nothing },
        };

        /// <summary>Answers a call on a Java class; a name the phone lacks throws, as Java would.</summary>
        internal static object Answer(string className, string member, object[] args)
        {
            string key = className.Substring(className.LastIndexOf('.') + 1) + "." + member;
            Func<object[], object> answer;
            if (!answers.TryGetValue(key, out answer))
                throw new MissingMethodException("The stand-in phone has no " + className + "." + member);
            return answer(args ?? new object[0]);
        }

        private static object Analytics(string name, object[] args)
        {
            IEnumerable<string> shown = args.Select(a => Convert.ToString(a, CultureInfo.InvariantCulture));
            Console.WriteLine("[analytics] " + name + "(" + string.Join(", ", shown) + ")");
            return null;
        }

        /// <summary>
        /// The SDK answers an order later, through the player: onPayResult reaches the object
        /// tagged ObjPay after Billing.AnswerSeconds of frames, not inside the call.
        /// </summary>
        private static object Order(object[] args)
        {
            string result = Billing.PaidForTests ? Billing.PaidResult : Billing.FailedResult;
            GameObject obj = GameObject.FindGameObjectWithTag("ObjPay");
            MonoBehaviour receiver = obj == null ? null : obj.GetComponent<MonoBehaviour>();
            if (receiver == null)
            {
                Debug.Log("[billing] no object tagged ObjPay; pay result " + result + " dropped");
                return null;
            }
            receiver.StartCoroutine(SendPayResult(result));
            return null;
        }

        private static IEnumerator SendPayResult(string result)
        {
            float due = Time.time + Billing.AnswerSeconds;
            while (Time.time < due) yield return null;
            GameObject obj = GameObject.FindGameObjectWithTag("ObjPay");
            if (obj != null) obj.SendMessage("onPayResult", result);
        }
    }
}

// The stand-in phone: what the game shows a person is printed behind a tag, and the native
// dialog and the push notifications are answered by the device commands.
using System;
using System.Linq;

namespace StandIn
{
    public static class Device
    {
        static string[] dialogLabels;
        static Action<string> dialogAnswer;

        public static event Action<string> OnNotify;
        public static event Action OnOpenNotification;

        public static void Print(string tag, string text) { Host.Out.WriteLine("[" + tag + "] " + text); }

        /// <summary>Opens a native dialog; the command <c>answer LABEL</c> presses one of its buttons.</summary>
        public static void Ask(string title, string message, string[] labels, Action<string> onAnswer)
        {
            Print("dialog", title + ": " + message + " " + string.Join(" ", labels.Select(l => "[" + l + "]")));
            dialogLabels = labels;
            dialogAnswer = onAnswer;
        }

        internal static void Answer(string label)
        {
            if (dialogAnswer == null || !dialogLabels.Contains(label))
            {
                Print("error", dialogAnswer == null ? "no dialog is open" : "the dialog has no button " + label);
                return;
            }
            Action<string> answer = dialogAnswer;
            dialogAnswer = null;
            dialogLabels = null;
            Print("dialog", "pressed " + label);
            answer(label);
        }

        internal static void Notify(string text)
        {
            if (OnNotify == null) Print("notification", "not delivered: " + text);
            else OnNotify(text);
        }

        internal static void OpenNotification()
        {
            if (OnOpenNotification == null) Print("notification", "nothing to open");
            else OnOpenNotification();
        }

        internal static void Reset()
        {
            dialogAnswer = null;
            dialogLabels = null;
            OnNotify = null;
            OnOpenNotification = null;
        }
    }
}

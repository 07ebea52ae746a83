// An alert, action sheet or prompt that a page asked the (stood-in) phone to show, waiting for
// its answer: the buttons it offers and the task its page awaits.
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms.Internals;

namespace HealthSteward.Platform
{
    public sealed class PendingDialog
    {
        readonly Action<string> answer;

        PendingDialog(string kind, string title, string message, IEnumerable<string> buttons, Action<string> answer)
        {
            Kind = kind;
            Title = title;
            Message = message;
            Buttons = buttons.Where(button => button != null).ToList();
            this.answer = answer;
        }

        // "alert", "action sheet" or "prompt".
        public string Kind { get; }

        public string Title { get; }

        public string Message { get; }

        public IReadOnlyList<string> Buttons { get; }

        internal static PendingDialog For(AlertArguments alert) =>
            new PendingDialog("alert", alert.Title, alert.Message, new[] { alert.Accept, alert.Cancel }, choice => alert.SetResult(choice == alert.Accept));

        internal static PendingDialog For(ActionSheetArguments sheet) =>
            new PendingDialog("action sheet", sheet.Title, null, new[] { sheet.Destruction }.Concat(sheet.Buttons).Append(sheet.Cancel), sheet.SetResult);

        // A prompt takes any text as typed and accepted; its cancel button cancels it (null).
        internal static PendingDialog For(PromptArguments prompt) =>
            new PendingDialog("prompt", prompt.Title, prompt.Message, new[] { prompt.Accept, prompt.Cancel }, text => prompt.SetResult(text == prompt.Cancel ? null : text));

        // Presses one of the buttons (or, for a prompt, enters the text).
        internal void Answer(string choice)
        {
            if (Kind != "prompt" && !Buttons.Contains(choice))
                throw new ArgumentException("The " + Kind + " has no button \"" + choice + "\".");
            answer(choice);
        }
    }
}

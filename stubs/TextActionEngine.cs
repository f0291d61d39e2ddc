// Stand-in for the outside "TextActionEngine" (the self-service bot). Rules come from a small file
// (appSettings "actionrules.file", default actionrules.txt), one a line: keyword|REPLY|message or keyword|ROUTE.
// The actions of the first rule whose keyword the text contains are given; no rule matched gives ROUTE.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;

namespace TextActionEngine
{
    public static class Channels
    {
        public const string CHANNEL_SELF_SERVICE = "selfservice";
    }

    public enum ActionTypes { ACTION_REPLY, ACTION_ROUTE }

    public class TextAction
    {
        public ActionTypes ActionType { get; set; }
        public string Message { get; set; }
    }

    public class ActionEngine
    {
        private static readonly ActionEngine s_Instance = new ActionEngine();
        private readonly List<string[]> m_Rules;

        private ActionEngine()
        {
            string file = ConfigurationManager.AppSettings["actionrules.file"] ?? "actionrules.txt";
            m_Rules = File.ReadAllLines(file).Where(l => l.Trim().Length > 0 && !l.StartsWith("#"))
                .Select(l => l.Split(new[] { '|' }, 3)).ToList();
        }

        public static ActionEngine GetInstance()
        {
            return s_Instance;
        }

        public List<TextAction> GetActions(string channel, string text, object context)
        {
            string[] rule = m_Rules.FirstOrDefault(r => (text ?? "").IndexOf(r[0], StringComparison.OrdinalIgnoreCase) >= 0);
            if (rule == null || rule[1] != "REPLY")
            {
                return new List<TextAction> { new TextAction { ActionType = ActionTypes.ACTION_ROUTE } };
            }
            return new List<TextAction> { new TextAction { ActionType = ActionTypes.ACTION_REPLY, Message = rule[2] } };
        }
    }
}

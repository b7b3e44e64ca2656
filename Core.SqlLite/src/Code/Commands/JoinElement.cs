/*
 * Holds the three text pieces of one join clause, which SelectCommand writes as " JoinText
 * JoinColumn  on Condition ". Clone makes a shallow copy, which is enough because strings are
 * immutable.
 */
namespace Core.SqlLite.Code.Commands
{
    public class JoinElement
    {
        public string JoinText { get; set; }
        public string JoinColumn { get; set; }
        public string Condition { get; set; }

        public JoinElement(string joinText, string joinColumn, string condition)
        {
            JoinColumn = joinColumn;
            JoinText = joinText;
            Condition = condition;
        }

        public JoinElement Clone()
        {
            return MemberwiseClone() as JoinElement;
        }
    }
}

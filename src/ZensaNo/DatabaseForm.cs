namespace ZensaNo
{
    public class DatabaseForm
    {
        /// <summary>
        /// Positions of the checks in a component status string, in the order
        /// MatchcodeEditorForm.GetComponentStatus writes them.
        /// </summary>
        public enum eStatusProp
        {
            UsedInAll, FuzzyProp, SwapMatch, BlankMatch, AdvType
        }
    }
}

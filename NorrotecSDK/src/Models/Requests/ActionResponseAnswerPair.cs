using System;

namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// A grid answer: the chosen column and the row it is chosen for.
    /// </summary>
    public class ActionResponseAnswerPair
    {
        public Guid answer_id_column { get; set; }
        public Guid answer_id_row { get; set; }
    }
}

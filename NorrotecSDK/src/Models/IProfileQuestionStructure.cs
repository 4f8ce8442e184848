/*
 * Contract for question structures that report whether they are profile questions, name an
 * external provider and question identifier, and turn a primary response with secondary answers
 * into external answer values.
 */
using System.Collections.Generic;
namespace Norrotec.SDK.Models
{
	public interface IProfileQuestionStructure
	{
		bool IsProfileQuestion();
		string GetExternalProvider();
		string GetExternalQuestionIdentifier();
		string[] GetExternalAnswerValues(ActionResponse primaryAnswer, List<ActionResponseAnswer> secondaryAnswers);
	}
}

/*
 * Contract for structures that check answers against expected ones and can be trimmed.
 */
namespace Norrotec.SDK.Models
{
	public interface IExpectedAnswerStructure
	{
		bool expected_answers_enabled { get; }
		bool IsUnExpectedAnswer(ActionResponseAnswer[] answers);
		void TrimForUser();
	}
}

using System;
using System.IO;

namespace Norrotec.Native.Core
{
	public static class ReviewPromptUtility
	{
		public static string ReviewPromptFileName = "ReviewPromptFile";

        public static void UpdateLastReviewPromptDate(this DateTimeOffset promptTimeOffsetUtc) {
            CoreUtility.ExecuteMethod("ReviewPromptUtility.UpdateLastReviewPromptDate", () => {
                // The relative path resolves against the process working directory. The value is
                // written with the current culture's format and parsed back the same way.
                File.WriteAllText(ReviewPromptFileName, promptTimeOffsetUtc.ToString());
            });
        }

		public static DateTimeOffset? RetrieveLastReviewPromptDTO()
		{
			return CoreUtility.ExecuteFunction("ReviewPromptUtility.RetrieveLastReviewPromptDTO", () =>
			{
				if (File.Exists(ReviewPromptFileName))
				{
					string[] readText = File.ReadAllLines(ReviewPromptFileName);
					var lastIndex = readText.Length - 1;
					// Only the last line is read. An empty file gives index -1 and throws outside
					// the try, so the failure is left to ExecuteFunction.
					var val = readText[lastIndex];
					try
					{
						// Unparsable text is logged and treated as no stored date.
						return DateTimeOffset.Parse(val);
					}
					catch (Exception e)
					{
						CoreUtility.Logger.LogError("ReviewPromptUtility.RetrieveLastReviewPromptDTO", e);
						return (DateTimeOffset?)null;
					}
				}
				else
				{
					return null;
				}
			});
		}
	}
}

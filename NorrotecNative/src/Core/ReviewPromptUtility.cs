/*
 * Keeps the date of the last review prompt in a text file. An extension method on DateTimeOffset
 * writes it, and RetrieveLastReviewPromptDTO reads it back, giving null when the file is absent or
 * its text does not parse.
 */
using System;
using System.IO;

using Xamarin.Essentials;

namespace Norrotec.Native.Core
{
	public static class ReviewPromptUtility
	{
		/// <summary>
		/// The file name is joined to the app data directory to form the path used by both read and
		/// write.
		/// </summary>
		public static string ReviewPromptFileName = "ReviewPromptFile";

		private static string ReviewPromptFilePath()
		{
			return Path.Combine(FileSystem.AppDataDirectory, ReviewPromptFileName);
		}

        public static void UpdateLastReviewPromptDate(this DateTimeOffset promptTimeOffsetUtc) {
            CoreUtility.ExecuteMethod("ReviewPromptUtility.UpdateLastReviewPromptDate", () => {
                // The file lies in the app data directory. The value is
                // written with the current culture's format and parsed back the same way.
                File.WriteAllText(ReviewPromptFilePath(), promptTimeOffsetUtc.ToString());
            });
        }

		public static DateTimeOffset? RetrieveLastReviewPromptDTO()
		{
			return CoreUtility.ExecuteFunction("ReviewPromptUtility.RetrieveLastReviewPromptDTO", () =>
			{
				if (File.Exists(ReviewPromptFilePath()))
				{
					// Only the last line is parsed; since each write replaces the whole file, that
					// is its single line.
					string[] readText = File.ReadAllLines(ReviewPromptFilePath());
					var lastIndex = readText.Length - 1;
					var val = readText[lastIndex];
					try
					{
						return DateTimeOffset.Parse(val);
					}
					catch (Exception e)
					{
						// A parse failure is logged and reported as no date, the same as a missing
						// file.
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

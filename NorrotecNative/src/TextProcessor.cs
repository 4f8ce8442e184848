/*
 * Turns light markdown-style text into a Xamarin.Forms FormattedString. ParseMarkDown scans the
 * trimmed text one character at a time, merges doubled markers into single tokens, and toggles
 * four style flags on each marker. Buffered plain text is flushed into a Span whenever a marker
 * changes the style, using the flags at that moment to choose one of four Barlow font family names
 * and to add strikethrough or underline. Markers never appear in the output, and text after an
 * opening marker that is never closed comes out unstyled.
 */
using Norrotec.Native.Core;
using System;
using System.Collections.Generic;
using System.Text;
using Xamarin.Forms;

namespace Norrotec.Native
{
    public static class TextProcessor
    {
        /// <summary>
        /// BOLD_SINGLE and ITALIC1 share "*", and UNDERLINE_SINGLE and ITALIC2 share "_": a lone
        /// "*" or "_" reaches the switch as italic, while the single forms are only used to detect
        /// doubling.
        /// </summary>
        private const string BOLD_SINGLE = "*";
        private const string BOLD = "**";
        private const string BOLDITALIC = "***";
        private const string UNDERLINE_SINGLE = "_";
        private const string UNDERLINE = "__";
        /// <summary>
        /// A lone "~" matches no case and is kept as ordinary text; only "~~" toggles
        /// strikethrough.
        /// </summary>
        private const string STRIKE_SINGLE = "~";
        private const string STRIKE = "~~";
        private const string ITALIC1 = "*";
        private const string ITALIC2 = "_";

        public static FormattedString ParseMarkDown(double fontSize, string text)
            => CoreUtility.ExecuteFunction(nameof(TextProcessor) + "." + nameof(ParseMarkDown), () =>
            {
                string regularFont = "BarlowRegular";
                string boldFont = "BarlowMedium";
                string italicFont = "BarlowItalic";
                string boldItalicFont = "BarlowMediumItalic";

                List<Span> spans = new List<Span>();
                if (!string.IsNullOrEmpty(text))
                {
                    // Only leading and trailing whitespace is removed; spaces inside are kept in
                    // the spans.
                    text = text.Trim();

                    bool inBold = false;
                    bool inItalic = false;
                    bool inStrike = false;
                    bool inUnderline = false;

                    var currentSpan = new Span();

                    var builder = new StringBuilder();

                    // Closes the buffered text into currentSpan styled with the flags as they
                    // stand when called, which is why every case calls it before flipping a flag.
                    // It always starts a new Span, even with an empty buffer, so empty spans are
                    // never added.
                    Action actionToWrapUp = () =>
                    {
                        if (builder.Length > 0)
                        {
                            currentSpan.Text = builder.ToString();
                            builder.Clear();

                            // Bold and italic together select the bold-italic family; no flags
                            // selects the regular family.
                            if (inBold && inItalic)
                                currentSpan.FontFamily = boldItalicFont;
                            else if (inBold)
                                currentSpan.FontFamily = boldFont;
                            else if (inItalic)
                                currentSpan.FontFamily = italicFont;
                            else
                                currentSpan.FontFamily = regularFont;

                            currentSpan.FontSize = fontSize;

                            // Decorations are OR-ed so strikethrough and underline can apply to
                            // the same span.
                            if (inStrike)
                                currentSpan.TextDecorations |= TextDecorations.Strikethrough;

                            if (inUnderline)
                                currentSpan.TextDecorations |= TextDecorations.Underline;

                            spans.Add(currentSpan);
                        }
                        currentSpan = new Span();
                    };

                    for (int i = 0; i < text.Length; i++)
                    {
                        // Look-ahead merges markers in a fixed order: "_", then "~", then "*",
                        // then a third "*" after "**". For "***x***", i=0 gives "*", the next star
                        // makes "**" and i=1, the next makes "***" and i=2, so one token toggles
                        // bold and italic.
                        var token = text[i].ToString();

                        // Each check compares the whole token to a single marker, so mixed pairs
                        // such as "_~" stay two separate tokens.
                        if (token == UNDERLINE_SINGLE && i + 1 < text.Length)
                            if (text[i + 1].ToString() == UNDERLINE_SINGLE)
                            {
                                token += text[i + 1].ToString();
                                i++;
                            }

                        if (token == STRIKE_SINGLE && i + 1 < text.Length)
                            if (text[i + 1].ToString() == STRIKE_SINGLE)
                            {
                                token += text[i + 1].ToString();
                                i++;
                            }

                        if (token == BOLD_SINGLE && i + 1 < text.Length)
                            if (text[i + 1].ToString() == BOLD_SINGLE)
                            {
                                token += text[i + 1].ToString();
                                i++;
                            }

                        // Only "**" is extended, so at most three stars combine; "****" becomes
                        // "***" followed by a lone "*".
                        if (token == BOLD && i + 1 < text.Length)
                            if (text[i + 1].ToString() == BOLD_SINGLE)
                            {
                                token += text[i + 1].ToString();
                                i++;
                            }

                        // Each marker closes its style if it is on; otherwise it flushes pending
                        // text in the old style and then turns the style on.
                        switch (token)
                        {
                            case BOLDITALIC:
                                // Closing needs both flags on; with only one on, e.g. "**a***",
                                // the text so far is flushed as bold and then both flags are set.
                                if (inBold && inItalic)
                                {
                                    actionToWrapUp();
                                    inBold = false;
                                    inItalic = false;
                                }
                                else
                                {
                                    if (currentSpan != null && builder.Length > 0)
                                    {
                                        actionToWrapUp();
                                    }

                                    if (currentSpan == null)
                                        currentSpan = new Span();
                                    inBold = true;
                                    inItalic = true;
                                }
                                break;
                            case BOLD:
                                if (inBold)
                                {
                                    actionToWrapUp();
                                    inBold = false;
                                }
                                else
                                {
                                    if (currentSpan != null && builder.Length > 0)
                                    {
                                        actionToWrapUp();
                                    }

                                    if (currentSpan == null)
                                        currentSpan = new Span();
                                    inBold = true;
                                }
                                break;
                            case STRIKE:
                                if (inStrike)
                                {
                                    actionToWrapUp();
                                    inStrike = false;
                                }
                                else
                                {
                                    if (currentSpan != null && builder.Length > 0)
                                    {
                                        actionToWrapUp();
                                    }

                                    if (currentSpan == null)
                                        currentSpan = new Span();
                                    inStrike = true;
                                }
                                break;
                            case UNDERLINE:
                                if (inUnderline)
                                {
                                    actionToWrapUp();
                                    inUnderline = false;
                                }
                                else
                                {
                                    if (currentSpan != null && builder.Length > 0)
                                    {
                                        actionToWrapUp();
                                    }

                                    if (currentSpan == null)
                                        currentSpan = new Span();
                                    inUnderline = true;
                                }
                                break;
                            case ITALIC1:
                            case ITALIC2:
                                if (inItalic)
                                {
                                    actionToWrapUp();
                                    inItalic = false;
                                }
                                else
                                {
                                    if (currentSpan != null && builder.Length > 0)
                                    {
                                        actionToWrapUp();
                                    }

                                    if (currentSpan == null)
                                        currentSpan = new Span();
                                    inItalic = true;
                                }
                                break;
                            default:
                                // Tokens that reach here are always one character, since every
                                // merged token matches a case.
                                builder.Append(token[0]);
                                break;
                        }
                    }

                    // Flags are cleared before the last flush, so a marker never closed leaves the
                    // tail plain: "a **b" yields "a " and then "b", both regular.
                    if (currentSpan != null && builder.Length > 0)
                    {
                        inItalic = false;
                        inBold = false;
                        inStrike = false;
                        inUnderline = false;
                        actionToWrapUp();
                    }
                }

                // Spans keep their scan order; null or empty text yields an empty FormattedString.
                FormattedString completed = new FormattedString();
                foreach (var span in spans)
                    completed.Spans.Add(span);
                return completed;
            });
    }
}

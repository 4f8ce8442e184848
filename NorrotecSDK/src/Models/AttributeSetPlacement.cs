using System;
using System.Linq;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// A class used to aid with placing {0} attributes into {1} Max Diff sets.
    /// </summary>
    public sealed class AttributeSetPlacement
    {
        /// <summary>
        /// Set index for each attribute, in attribute order.
        /// </summary>
        private readonly int[] _setPlacements;
        private readonly int _maxSetSize;
        private readonly int[] _setSizes;
        /// <summary>
        /// Zero-based position of each attribute within its set.
        /// </summary>
        private readonly int[] _positions;

        /// <summary>
        /// The minimum number of attributes required. A max diff template must have at least {0}.
        /// </summary>
        public static int MinimumAttributeCount {  get { return 5; } }

        /// <summary>
        /// The minimum number of attributes that can be in a mas diff set. {0} must be the minimum amount of attributes. 
        /// </summary>
        public static int MinimumAttributesPerSet { get { return 2; } }

        /// <summary>
        /// The maximum number of attributes that can be in a mas diff set. A max diff set can have no more than {0} attributes.
        /// </summary>
        public static int MaximumAttributesPerSet { get { return 10; } }

        private AttributeSetPlacement(int[] setPlacement, int[] positions)
        {
            _setPlacements = setPlacement;
            // Counts attributes per set in set-index order; every index from 0 up to the highest
            // one holds at least 2 attributes, so the counts line up with the set numbers.
            _setSizes = setPlacement.GroupBy(s => s).OrderBy(g => g.Key).Select(g => g.Count()).ToArray();
            _maxSetSize = _setSizes.Max();
            _positions = positions;
        }

        /// <summary>
        /// The zero-indexed set number for each attribute.
        /// </summary>
        /// <returns>An {0}ly set of of indexes in the same order as the attributes.</returns>
        public int[] GetSetPlacements() { return _setPlacements; }

        /// <summary>
        /// The size of the biggest set.
        /// </summary>
        public int MaximumSetSize { get { return _maxSetSize; } }

        public int[] GetSetSizes() { return _setSizes; }

        public int[] GetInSetPositions() { return _positions; }

        /// <summary>
        /// Generates number, placement and position for attributes.
        /// </summary>
        public static AttributeSetPlacement Create(int attributeCount, int setCount)
        {
            // Create checks the attribute count, spreads the attributes as evenly as it can, then
            // assigns them to sets in order.
            if (attributeCount < MinimumAttributeCount)
            {
                throw new ArgumentOutOfRangeException(nameof(attributeCount), attributeCount, $"At least {MinimumAttributeCount} attributes are required.");
            }

            if (setCount < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(setCount), setCount, $"Cannot distribute {attributeCount} attributes into {setCount} sets for MaxDiff");
            }

            // Start from the rounded average, for example 11 attributes in 3 sets gives
            // Math.Round(3.67) = 4 per set, a total of 12.
            int baseSetSize = (int)Math.Round(((double)attributeCount / setCount));
            int[] setSizes = Enumerable.Repeat(baseSetSize, setCount).ToArray();

            int setsSum = baseSetSize * setCount;
            // Too many in total: take one from each set starting with the first until the total
            // matches. For 11 in 3 sets the sizes become {3, 4, 4}.
            while (setsSum > attributeCount)
            {
                for (int i = 0; setsSum > attributeCount && i < setSizes.Length; setsSum--, ++i)
                {
                    setSizes[i]--;
                }
            }

            // Too few in total: add one to each set starting with the last. For 7 in 3 sets,
            // Round(2.33) = 2 gives {2, 2, 3}.
            while (setsSum < attributeCount)
            {
                for (int i = setSizes.Length - 1; setsSum < attributeCount && i >= 0; setsSum++, --i)
                {
                    setSizes[i]++;
                }
            }

            // Every set must hold between 2 and 10 attributes; for example 5 attributes in 3 sets
            // gives sizes {1, 2, 2} and throws.
            if (setSizes.Any(c => c < MinimumAttributesPerSet || c > MaximumAttributesPerSet))
            {
                throw new ArgumentOutOfRangeException(nameof(setCount), setCount, $"Cannot distribute {attributeCount} attributes into {setCount} sets for MaxDiff");
            }

            int[] placements = new int[attributeCount];
            int[] inSetPositions = new int[attributeCount];
            int attr = 0;
            int currentSetOrderNum = 0;
            int currentSetNum = 0;
            // Fills sets in order: setSizes counts down as attributes are placed, and when a set
            // reaches 0 the next set begins at position 0. This consumes setSizes, which is why
            // the constructor recomputes the sizes from the placements.
            while (attr < placements.Length)
            {
                if (setSizes[currentSetNum] == 0)
                {
                    currentSetNum++;
                    currentSetOrderNum = 0;
                }
                placements[attr] = currentSetNum;
                inSetPositions[attr] = currentSetOrderNum;
                currentSetOrderNum++;
                setSizes[currentSetNum]--;
                attr++;
            }

            return new AttributeSetPlacement(placements, inSetPositions);
        }
    }
}

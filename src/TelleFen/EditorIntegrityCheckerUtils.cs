/*
 * Duplicate checks over lists of string ids, ints, tile colors and tile types. All four follow one
 * pattern: walk the list, remember the values seen, and return true at the first repeat. Null or
 * empty lists return false.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TelleFen
{
    public static class EditorIntegrityCheckerUtils
    {
        public static bool HasDuplicatedIds(List<string> ids)
        {
            // Each Contains call scans the seen list, so the cost grows quadratically with list
            // length.
            if (ids != null && ids.Count > 0)
            {
                List<string> validList = new List<string>();

                for (int i = 0; i < ids.Count; i++)
                {
                    // String comparison is ordinal and case-sensitive, so "a" and "A" are
                    // distinct, while two null entries count as a duplicate. Example: ["a", "b",
                    // "a"] returns true at index 2.
                    if (!validList.Contains(ids[i]))
                    {
                        validList.Add(ids[i]);
                    }
                    else
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public static bool HasDuplicatedValues(List<int> values)
        {
            if (values != null && values.Count > 0)
            {
                List<int> validList = new List<int>();

                for (int i = 0; i < values.Count; i++)
                {
                    // Example: [3, 1, 3] returns true on the second 3, and [1, 2] returns false.
                    if (!validList.Contains(values[i]))
                    {
                        validList.Add(values[i]);
                    }
                    else
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public static bool HasDuplicatedTileColors(List<TileColor> colors)
        {
            if (colors != null && colors.Count > 0)
            {
                List<TileColor> validList = new List<TileColor>();

                for (int i = 0; i < colors.Count; i++)
                {
                    // TileColor values compare by their type's default equality.
                    if (!validList.Contains(colors[i]))
                    {
                        validList.Add(colors[i]);
                    }
                    else
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public static bool HasDuplicatedTileTypes(List<TileType> types)
        {
            if (types != null && types.Count > 0)
            {
                List<TileType> validList = new List<TileType>();

                for (int i = 0; i < types.Count; i++)
                {
                    // TileType values also use default equality; [x, y, x] returns true at index
                    // 2.
                    if (!validList.Contains(types[i]))
                    {
                        validList.Add(types[i]);
                    }
                    else
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }
}

/*
 * Records the object's world position and rotation when it starts, and adds an Inspector button
 * that checks that every localization term uses the same brace placeholders in all languages. The
 * check collects each term's non-empty translations and extracts placeholder names with
 * DealTranslation, which uses GetAllIndex to find the braces. It then sorts each name list and
 * compares every list against the first, logging an error with both texts when they differ.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Linq;
using I2.Loc;
using Sirenix.OdinInspector;
using Random = UnityEngine.Random;

namespace RensaNix.CatRun.Test
{
    public class TransformStore : MonoBehaviour
    {
        private Vector3 _originalPos;
        private Vector3 _originalRotation;

        public Vector3 OriginalPos => _originalPos;

        public Vector3 OriginalRotation => _originalRotation;

        private void Start()
        {
            _originalPos = transform.position;
            // Stored as Euler angles in degrees, so OriginalRotation is not a quaternion.
            _originalRotation = transform.rotation.eulerAngles;
        }

        private static Action<List<string>> atc;

        [Button]
        private void TestLocalization()
        {
            List<string> allLang = LocalizationManager.GetAllLanguages();
            List<string> termsList = LocalizationManager.GetTermsList();
            foreach (var term in termsList)
            {
                List<string> allTranslations = new List<string>();
                foreach (var lang in allLang)
                {
                    var translation = LocalizationManager.GetTranslation(term, true, 0, true, overrideLanguage: lang);
                    // Empty results and the text "untitle", matched in any letter case, are left
                    // out of the comparison.
                    if (!string.IsNullOrEmpty(translation) && translation.ToLower() != "untitle")
                    {
                        allTranslations.Add(translation);
                    }
                }

                if (allTranslations.Count == 0)
                {
                    continue;
                }
                List<List<string>> parameterLists = allTranslations.Select(t=>DealTranslation(term, t)).ToList();
                // Sorting makes the check ignore placeholder order, so "{0} {1}" and "{1} {0}"
                // count as equal.
                parameterLists.ForEach(l=>l.Sort());
                // The first kept translation is the reference that every other language is
                // compared with.
                List<string> sample = parameterLists[0];
                for (int i = 1; i < parameterLists.Count; i++)
                {
                    List<string> cmp = parameterLists[i];
                    if (cmp.Count != sample.Count)
                    {
                        Debug.LogError(String.Format("Term {0} Parma Count Error", term));
                        Debug.Log(String.Format("Sample:{0}", allTranslations[0]));
                        Debug.Log(String.Format("Cmp:{0}", allTranslations[i]));
                        break;
                    }
                    for (int j = 0; j < sample.Count; j++)
                    {
                        if (sample[j] != cmp[j])
                        {
                            Debug.LogError(String.Format("Term {0} Parma Error", term));
                            Debug.Log(String.Format("Sample:{0}", allTranslations[0]));
                            Debug.Log(String.Format("Cmp:{0}", allTranslations[i]));
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Pairs the i-th "{" with the i-th "}" and returns the text between them. For "Hi {0}, you
        /// have {n} coins" the indexes are 3,17 and 5,19, which gives "0" and "n". Marks left over
        /// in the longer list are ignored once the error has been logged. A "}" before its paired
        /// "{" is logged too, and ends the pairing.
        /// </summary>
        List<string> DealTranslation(string term, string translation)
        {
            List<int> leftMarkIndex = GetAllIndex(translation, "{");
            List<int> rightMarkIndex = GetAllIndex(translation, "}");
            if (leftMarkIndex.Count != rightMarkIndex.Count)
            {
                Debug.LogError(String.Format("Term:{0}, left mark don't equal to right mark", term));
            }

            List<string> parameters = new List<string>();
            int pairCount = Math.Min(leftMarkIndex.Count, rightMarkIndex.Count);
            for (int i = 0; i < pairCount; i++)
            {
                if (rightMarkIndex[i] < leftMarkIndex[i])
                {
                    Debug.LogError(String.Format("Term:{0}, right mark before left mark", term));
                    break;
                }
                string parameter = translation.Substring(leftMarkIndex[i] + 1, rightMarkIndex[i] - leftMarkIndex[i] - 1);
                parameters.Add(parameter);
            }

            return parameters;
        }

        /// <summary>
        /// Returns every start index of mark in ascending order, each time searching from one past
        /// the last hit until IndexOf returns -1. A text with no mark gives an empty list.
        /// </summary>
        List<int> GetAllIndex(string translation, string mark)
        {
            List<int> indexes = new List<int>();
            int curIndex = -1;
            int nextIndex = 0;
            while (curIndex + 1 <= translation.Length)
            {
                if (nextIndex == -1)
                {
                    break;
                }
                nextIndex = translation.IndexOf(mark, curIndex + 1);
                if (nextIndex != -1)
                {
                    indexes.Add(nextIndex);
                }

                curIndex = nextIndex;
            }

            return indexes;
        }
    }
}

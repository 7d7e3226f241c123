/*
 * Holds a two-way table between integer codes and text entries and converts in both directions.
 * Setting either dictionary rebuilds the other as its inverse, so both tables stay in step. A
 * table must be set, through a constructor or property, before any conversion. ToChars reads
 * whitespace-separated hex tokens and joins their entries. ToCodes either matches text greedily on
 * the longest entry of up to three characters or looks up whitespace-separated tokens whole,
 * writing each code as uppercase hex followed by a space.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace CTtoCode.Class
{
    public class IsConvertor
    {
        Dictionary<int, string> _dictIs;
        /// <summary>
        /// 获得或设置16进制转16位值的字典对象
        /// </summary>
        public Dictionary<int, string> DictIs
        {
            get { return _dictIs; }
            // The inverse is filled with Add, so two codes mapping to the same text throw
            // ArgumentException, leaving the new table stored beside a partly built inverse.
            set
            {
                _dictIs = value;
                _dictSi = new Dictionary<string, int>();

                foreach (var pair in _dictIs)
                {
                    _dictSi.Add(pair.Value, pair.Key);
                }
            }
        }

        Dictionary<string, int> _dictSi;
        /// <summary>
        /// 获得或设置16位值转16进制的字典对象
        /// </summary>
        public Dictionary<string, int> DictSi
        {
            get { return _dictSi; }
            // Same rebuild in reverse; an entry text used twice cannot occur here, but the codes
            // become keys, so duplicate codes throw.
            set
            {
                _dictSi = value;
                _dictIs = new Dictionary<int, string>();

                foreach (var pair in _dictSi)
                {
                    _dictIs.Add(pair.Value, pair.Key);
                }
            }
        }

        /// <summary>
        /// Leaves both tables null; conversions fail until one is set.
        /// </summary>
        public IsConvertor() { }

        public IsConvertor(Dictionary<string, int> si)
        {
            this.DictSi = si;
        }

        public IsConvertor(Dictionary<int, string> _is)
        {
            this.DictIs = _is;
        }

        /// <summary>
        /// 转换代码字符串到字符块
        /// </summary>
        /// <param name="codesStr"></param>
        /// <returns></returns>
        public string ToChars(string codesStr)
        {
            int tmp;
            StringReader lineReader = new StringReader(codesStr);

            StringBuilder lineBuilder = new StringBuilder(2);

            StringBuilder sb = new StringBuilder();

            // The last Read returns -1 and still reaches the else branch, flushing a final token
            // that has no trailing whitespace.
            do
            {
                tmp = lineReader.Read();

                if (tmp != -1 && !char.IsWhiteSpace((char)tmp))
                {
                    lineBuilder.Append((char)tmp);
                }
                else
                {
                    if (lineBuilder.Length != 0)
                    {
                        // The token is parsed as hex, for example "1F" gives 31; bad hex throws
                        // FormatException and a code missing from the table throws
                        // KeyNotFoundException.
                        int code = Convert.ToInt32(lineBuilder.ToString().Trim(), 16);
                        sb.Append(DictIs[code]);
                        lineBuilder.Remove(0, lineBuilder.Length);
                    }
                }
            } while (tmp != -1);

            return sb.ToString();
        }

        /// <summary>
        /// 转换字符块到代码字符串
        /// </summary>
        /// <param name="chars"></param>
        /// <returns></returns>
        public string ToCodes(string chars, bool hasSpace = false)
        {
            if (!hasSpace)
            {
                return ToCodesNoneSpace(chars);
            }

            return ToCodesHasSpace(chars);
        }

        /// <summary>
        /// 输出的代码不带空格分割
        /// </summary>
        /// <param name="chars"></param>
        /// <returns></returns>
        public string ToCodesNoneSpace(string chars)
        {
            StringBuilder sb = new StringBuilder();

            // The index advances inside the branches by the length matched.
            for (int i = 0; i < chars.Length; )
            {
                // Tries three, then two, then one character, so a longer entry wins: with "ab" and
                // "a" both mapped, "abc" emits the code of "ab" and continues at "c".
                if (chars.Length - i >= 3 && DictSi.ContainsKey(chars.Substring(i, 3)))
                {
                    // X2 is only a minimum width, so 10 prints "0A " and 0x1A3 prints "1A3 ";
                    // every code is followed by a space.
                    sb.AppendFormat("{0,2:X2} ", DictSi[chars.Substring(i, 3)]);

                    i = i + 3;
                }
                else if (chars.Length - i >= 2 && DictSi.ContainsKey(chars.Substring(i, 2)))
                {
                    sb.AppendFormat("{0,2:X2} ", DictSi[chars.Substring(i, 2)]);

                    i = i + 2;
                }
                else if (DictSi.ContainsKey(chars.Substring(i, 1)))
                {
                    sb.AppendFormat("{0,2:X2} ", DictSi[chars.Substring(i, 1)]);

                    i++;
                }
                else
                {
                    // A character with no entry is dropped without output.
                    i++;
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// 输出的代码带空格分割
        /// </summary>
        /// <param name="chars"></param>
        /// <returns></returns>
        public string ToCodesHasSpace(string chars)
        {
            int tmp;
            StringReader lineReader = new StringReader(chars);

            StringBuilder lineBuilder = new StringBuilder(10);

            StringBuilder sb = new StringBuilder();

            do
            {
                tmp = lineReader.Read();

                if (tmp != -1 && !char.IsWhiteSpace((char)tmp))
                {
                    lineBuilder.Append((char)tmp);
                }
                else
                {
                    if (lineBuilder.Length != 0)
                    {
                        string str = lineBuilder.ToString().Trim();
                        // Each whitespace-separated token must be a whole key; an unknown token
                        // throws KeyNotFoundException.
                        sb.AppendFormat("{0:X2} ", DictSi[str]);
                        lineBuilder.Remove(0, lineBuilder.Length);
                    }
                }
            } while (tmp != -1);

            return sb.ToString();
        }
    }
}

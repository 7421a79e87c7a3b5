/*
 * Scans a compiled Android resource file for length-prefixed UTF-16 strings and collects them for
 * editing. OutputResTxt clears the three static lists and copies every byte of the file into
 * databytes. It continues only if the file starts with 02 00 0C 00. It then records each accepted
 * string in enword, and the byte offset of its first character at the same index in enoffset.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Collections;

namespace AndroidResEdit
{
    static public class ReadRES
    {
        /// <summary>
        /// enword and enoffset are parallel: entry n of one belongs to entry n of the other.
        /// </summary>
        public static List<string> enword = new List<string>();     // 从文件中读取的字符串（原文）
        public static List<int> enoffset = new List<int>();         // 存放需要替换的词条偏移
        public static ArrayList databytes = new ArrayList();        // 数据区所有数据

        /// <summary>
        /// Returns true at the first character whose code is not below zero. Every char meets that
        /// test, so any non-empty string gives true and an empty one gives false.
        /// </summary>
        public static bool IsChina(string CString)
        {
            bool BoolValue = false;
            for (int i = 0; i < CString.Length; i++)
            {
                if (Convert.ToInt32(Convert.ToChar(CString.Substring(i, 1))) < Convert.ToInt32(Convert.ToChar(0)))
                {
                    BoolValue = false;
                }
                else
                {
                    BoolValue = true;
                    return BoolValue;
                }
            }
            return BoolValue;
        }


        public static bool OutputResTxt(string ArscPath)
        {
            // Clears the results of any earlier call, since the lists are static and shared.
            enword.Clear();
            enoffset.Clear();
            databytes.Clear();

            // 打开文件，读取数据
            FileInfo FInfo = new FileInfo(ArscPath);
            FileStream FS = new FileStream(ArscPath, FileMode.Open);
            byte[] Arsc_Array = new byte[FInfo.Length];
            FS.Read(Arsc_Array, 0, (int)Arsc_Array.Length);
            for (int j = 0; j < FInfo.Length; j++)
            {
                databytes.Add(Arsc_Array[j]);
            }

            string Tmp = "";
            // 头部不同，不进行循环时间比较
            if (Arsc_Array[0] == 0x02 && Arsc_Array[1] == 0x00 && Arsc_Array[2] == 0x0C && Arsc_Array[3] == 0x00)
            {
                for (int i = 0; i < FInfo.Length; i++)
                {
                    // Stops 100 bytes before the end, so fixed lookahead such as i+9 stays inside
                    // the array.
                    if (i > (FInfo.Length - 100))
                    {
                        break;
                    }

                    // 目标查找规律（0x00,0x00,val(2bytes),0x00,0x00） 0x00,0x00是字符串间隔：

                    if (i > 4)
                    {
                        byte[] TmpArray1 = new byte[2];
                        TmpArray1[0] = Arsc_Array[i + 2];
                        TmpArray1[1] = Arsc_Array[i + 3];
                        // Reads the candidate 16-bit length at i+2 in the machine's byte order;
                        // bytes 03 00 give 3 on little-endian hardware.
                        int ByteOffset = BitConverter.ToInt16(TmpArray1, 0);

                        if (Arsc_Array[i] == 0x00 && Arsc_Array[i + 1] == 0x00 && ByteOffset != 0x00)
                        {
                            // For 00 00 03 00 'a' 00 'b' 00 'c' 00 00 00 starting at i, the loop
                            // stops at End 8. That gives 6 bytes of character data, or 3 chars,
                            // which matches the length 3.
                            int End = 0;
                            // 读取字符串结尾
                            for (; ; )
                            {
                                if (Arsc_Array[i + 2 + End] == 0x00 && Arsc_Array[i + 3 + End] == 0x00)
                                {
                                    break;
                                }
                                End += 2;
                            }

                            // When the second UTF-16 unit is zero, End becomes 0, the length test
                            // fails, and one-character strings are never collected.
                            if ((Arsc_Array[i + 6] == 0x00 && Arsc_Array[i + 7] == 0x00))
                            {
                                End = 0;
                            }

                            // This exact byte run after the length also produces an empty
                            // candidate that is skipped.
                            if (Arsc_Array[i + 4] == 0x00 && Arsc_Array[i + 5] == 0x02 && Arsc_Array[i + 6] == 0x08 && Arsc_Array[i + 7] == 0x00 && Arsc_Array[i + 8] == 0x00 && Arsc_Array[i + 9] == 0x03)
                            {
                                End = 0;
                            }

                            byte[] TmpArray;
                            if (End >= 2)
                            {
                                // Subtracts the two bytes of the length field so that only the
                                // character bytes starting at i+4 are copied.
                                TmpArray = new byte[End - 2];
                            }
                            else
                            {
                                TmpArray = new byte[End];
                            }

                            for (int k = 0; k < TmpArray.Length; k++)
                            {
                                TmpArray[k] = Arsc_Array[i + k + 2 + 2];
                            }

                            bool IN = false;
                            // A candidate is accepted only when its declared length equals the
                            // number of UTF-16 chars found before the double-zero terminator.
                            if (ByteOffset == TmpArray.Length / 2)
                            {
                                IN = true;
                            }

                            if (IN)
                            {
                                string Output = Encoding.Unicode.GetString(TmpArray);
                                Tmp = Output;

                                bool OK = IsChina(Tmp);

                                if (OK)
                                {
                                    if ((Tmp.Length != 0) && (Tmp.Length >= 0))
                                    {
                                        // Reaching the string "attr" ends the whole scan, not just
                                        // this candidate.
                                        if (Tmp == "attr")
                                        {
                                            break;
                                        }

                                        if (Tmp != " ")
                                        {
                                            // Both "\n" and "\r" are stored as the literal two
                                            // characters backslash and n.
                                            enword.Add(Output.Replace("\n", "\\n").Replace("\r", "\\n"));
                                            // Stores i+4, the offset of the first character byte,
                                            // so a replacement can be written back at that
                                            // position.
                                            enoffset.Add(i + 2 + 2);

                                            Tmp = "";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                FS.Close();
                return true;
            }
            else
            {
                FS.Close();
                return false;
            }
        }
    }
}

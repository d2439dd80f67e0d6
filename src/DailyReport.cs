/*
 * Writes a queue of notebooks to a daily XML report and reads such a file back into one Notebook,
 * on top of Report's folder and path helpers. GetFilePath makes the year and month folders before
 * it returns the path, so a caller gets the path there before CreateReport opens it. LoadReport
 * walks the Tag1, Tag2 and Tag5 layout that CreateReport writes, using its rootFound and inEntry
 * flags. LoadReport hides the base version with new, so a call through a Report reference runs the
 * base one instead.
 */
namespace Assistant2 {
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using System.IO;

    /// <summary>
    /// 日報を作るクラス。
    /// </summary>
    class DailyReport : Report {
        /// <summary>
        /// DailyReportの新しいインスタンスを初期化
        /// </summary>
        public DailyReport() { }

        /// <summary>
        /// 年月日を指定して、日報のフォルダがなければ作成し、日報のパスを取得する
        /// </summary>
        /// <param name="year">年</param>
        /// <param name="month">月</param>
        /// <param name="day">日</param>
        /// <returns>日報のパス</returns>
        public string GetFilePath(int year, int month, int day) {
            if (!IsFolderDailyReport(year, month)) {
                CreateFolderDailyReport(year, month);
            }
            // Month 3, day 7 gives ./Folder1/Y/03/File1_Y_03_07.Extension1, with Y the unpadded
            // year.
            return GetFilePathDailyReport(year, month, day);
        }

        /// <summary>
        /// 日報の作成
        /// </summary>
        /// <param name="filePath">ファイルのパス</param>
        /// <param name="queue">キュー</param>
        public void CreateReport(string filePath,Queue<Notebook> queue) {
            FileStream fileStream = null;
            StreamWriter sWriter = null;
            XmlTextWriter xtWriter = null;
            try {
                // FileMode.Create truncates an existing file, so each call rewrites the whole day
                // from the queue.
                fileStream = File.Open(filePath, FileMode.Create);
                sWriter = new StreamWriter(fileStream);
                xtWriter = new XmlTextWriter(sWriter);
                
//ファイル出力
                xtWriter.WriteStartDocument();
                // Tabs and CRLF are written by hand for indentation, one tab per level, since the
                // writer's Formatting is left unset.
                xtWriter.WriteWhitespace("\r\n");
                xtWriter.WriteStartElement(Properties.Resources.Tag1);
                xtWriter.WriteWhitespace("\r\n");

                foreach (var notebook in queue) {
                    foreach (var todoList in notebook) {
                        xtWriter.WriteWhitespace("\t");
                        xtWriter.WriteStartElement(Properties.Resources.Tag2);
                        xtWriter.WriteWhitespace("\r\n");

                        xtWriter.WriteWhitespace("\t\t");
                        // bool.ToString writes True or False, which is the text Boolean.Parse
                        // reads back in LoadReport.
                        xtWriter.WriteElementString(Properties.Resources.Tag3, todoList.Check.ToString());
                        xtWriter.WriteWhitespace("\r\n");

                        xtWriter.WriteWhitespace("\t\t");
                        xtWriter.WriteElementString(Properties.Resources.Tag4, todoList.Plan);
                        xtWriter.WriteWhitespace("\r\n");

                        xtWriter.WriteWhitespace("\t");
                        xtWriter.WriteEndElement();
                        xtWriter.WriteWhitespace("\r\n");
                    }
                    
                    xtWriter.WriteWhitespace("\t");
                    xtWriter.WriteStartElement(Properties.Resources.Tag5);
                    xtWriter.WriteWhitespace("\r\n");

                    xtWriter.WriteWhitespace("\t\t");
                    xtWriter.WriteElementString(Properties.Resources.Tag6, notebook.Memo);
                    xtWriter.WriteWhitespace("\r\n");

                    xtWriter.WriteWhitespace("\t");
                    xtWriter.WriteEndElement();
                    xtWriter.WriteWhitespace("\r\n");
                }
                xtWriter.WriteEndElement();
                
                xtWriter.WriteEndDocument();
            }
            catch (Exception excep) {
                throw excep;
            }
            finally {
                // Closing the XmlTextWriter also closes the StreamWriter and FileStream below it
                // and writes out their buffers; if File.Open failed, all are null and nothing is
                // closed.
                if (fileStream != null) fileStream.Flush();
                if (xtWriter != null) xtWriter.Close();
            }
        }

        /// <summary>
        /// 報告ファイルをロードし、指定したキューに格納する
        /// </summary>
        /// <param name="filePath">報告ファイルのパス</param>
        /// <returns>指定したキュー</returns>
        public new Notebook LoadReport(string filePath) {
            // Unlike Report.LoadReport, there is no existence check here, so a missing file makes
            // File.Open throw FileNotFoundException to the caller.
            Notebook result = new Notebook();
            FileStream fileStream = null;
            StreamReader streamReader = null;
            XmlTextReader xtReader = null;
            try {
                fileStream = File.Open(filePath, FileMode.Open, FileAccess.Read);
                streamReader = new StreamReader(fileStream);
                xtReader = new XmlTextReader(streamReader);
                xtReader.DtdProcessing = DtdProcessing.Prohibit;
                xtReader.XmlResolver = null;
                string checkText, plan;
                bool rootFound = false;
                bool inEntry = false;
                // The walk matches Report.LoadReport. IsStartElement skips whitespace and the
                // declaration to the next content node, and anything that is not Tag1 before the
                // root, or not an awaited element after it, is stepped over with Read.
                while (!(xtReader.EOF)) {
                    if (!rootFound) {
                        if (xtReader.IsStartElement(Properties.Resources.Tag1)) {
                            rootFound = true;
                        }
                        else {
                            xtReader.Read();
                        }
                    }
                    else {
                        if (xtReader.IsStartElement(Properties.Resources.Tag5)) {
                            xtReader.Read();
                            if (xtReader.IsStartElement(Properties.Resources.Tag6)) {
                                result.Memo = xtReader.ReadElementString(Properties.Resources.Tag6);
                            }
                            else {
                                xtReader.Read();
                            }
                        }
                        if (!inEntry) {
                            if (xtReader.IsStartElement(Properties.Resources.Tag2)) {
                                inEntry = true;
                            }
                            else {
                                xtReader.Read();
                            }
                        } 
                    }
                    if (rootFound) {
                        if (inEntry) { 
                            if (xtReader.IsStartElement(Properties.Resources.Tag3)) {
                                // If Tag4 does not follow, inEntry stays set and this Tag3 text is
                                // replaced at the next Tag3.
                                checkText = xtReader.ReadElementString(Properties.Resources.Tag3);   
                                if (xtReader.IsStartElement(Properties.Resources.Tag4)) {
                                    plan = xtReader.ReadElementString(Properties.Resources.Tag4);
                                    // Text other than true or false throws FormatException; with
                                    // no catch, the finally block closes the reader and the
                                    // exception reaches the caller.
                                    bool check = Boolean.Parse(checkText);
                                    if (plan != null) {
                                        result.AddTodoList(new TodoList(check, plan));
                                        
                                    }
                                    inEntry = false;
                                }
                                else {
                                    xtReader.Read();
                                }
                            }
                            else {
                                xtReader.Read();
                            }
                        }
                    }
                } 
            }
            finally {
                if (xtReader != null)xtReader.Close();
            }
            return result;
        }
    }
}

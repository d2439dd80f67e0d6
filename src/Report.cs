/*
 * Base for the report classes: it builds relative folder and file paths for daily, weekly and
 * monthly reports, checks and creates their folders, and parses a daily XML report into a
 * Notebook. All paths start at ./, so they depend on the current working directory. Daily reports
 * live under Folder1/year/MM, weekly ones under Folder2/Folder4/year and monthly ones under
 * Folder2/Folder3/year, where the folder, file and extension names are resource values. The
 * subclasses call an Is method and then the matching CreateFolder method before opening a file in
 * the folder.
 */
namespace Assistant2{
    using System;
    using System.Xml;
    using System.IO;

    /// <summary>
    /// 出力物の操作をするクラス
    /// </summary>
    abstract class Report {
        /// <summary>
        /// Reportの新しいインスタンスを初期化する
        /// </summary>
        public Report() { }

        /// <summary>
        /// 年月を指定して日報フォルダが存在するか判定する
        /// </summary>
        /// <param name="year">年</param>
        /// <param name="month">月</param>
        /// <returns>指定した年月の日報フォルダが存在するならtrueを返す</returns>
        protected bool IsFolderDailyReport(int year, int month) {
            // Months 1 to 9 get a leading zero, so folder names are two digits for 1 to 12: 3
            // becomes 03 and 11 stays 11. The year is used unpadded.
            string monthString;
            if (month <= 9) monthString = "0" + month.ToString();
            else monthString = month.ToString();
            bool result = false;
            string folderPath = "./" + Properties.Resources.Folder1;
            // Each level is tested only when its parent exists, so the result is true only when
            // the root, year and month folders are all present.
            if (Directory.Exists(folderPath)) {
                folderPath = folderPath + "/" + (year.ToString());
                if (Directory.Exists(folderPath)) {
                    folderPath = folderPath + "/" + (monthString);
                    if (Directory.Exists(folderPath)) {
                        result = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 年を指定して、週報のフォルダが存在するか判定する
        /// </summary>
        /// <param name="year">年</param>
        /// <returns>週報のフォルダが存在すればtrueを返す</returns>
        protected bool IsFolderWeeklyReport(int year) {
            // This is the same three-level check as the monthly one below, but under Folder4
            // instead of Folder3.
            bool result = false;
            string folderPath = "./" + Properties.Resources.Folder2;
            if (Directory.Exists(folderPath)) {
                folderPath = folderPath + "/" + Properties.Resources.Folder4;
                if (Directory.Exists(folderPath)) {
                    folderPath = folderPath + "/" + year.ToString();
                    if (Directory.Exists(folderPath)) {
                        result = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 年を指定して月報のフォルダが存在するか判定する
        /// </summary>
        /// <param name="year">年</param>
        /// <returns>月報のフォルダフォルダが存在すればtrueを返す</returns>
        protected bool IsFolderMonthlyReport(int year) {
            bool result = false;
            string folderPath = "./" + Properties.Resources.Folder2;
            if (Directory.Exists(folderPath)) {
                folderPath = folderPath + "/" + Properties.Resources.Folder3;
                if (Directory.Exists(folderPath)) {
                    folderPath = folderPath + "/" + year.ToString();
                    if (Directory.Exists(folderPath)) {
                        result = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 年と月を指定して日報のフォルダを作成する
        /// </summary>
        /// <param name="year">年</param>
        /// <param name="month">月</param>
        protected void CreateFolderDailyReport(int year,int month) {
            // Month padding must match IsFolderDailyReport and GetFilePathDailyReport, or the
            // folder made here would not be the one the path points into.
            string monthString;
            if (month <= 9) monthString = "0" + month.ToString();
            else monthString = month.ToString();
            string folderPath = "./" + Properties.Resources.Folder1;
            // There are three cases, by how far the chain already exists: the root and year are
            // present, only the root is present, or nothing is. Only the missing levels are
            // created, top down.
            if (Directory.Exists(folderPath)) {
                folderPath = folderPath + "/" + (year.ToString());
                if (Directory.Exists(folderPath)) {
                    folderPath = folderPath + "/" + (monthString);
                    if (!Directory.Exists(folderPath)) {
                        Directory.CreateDirectory(folderPath);
                    }
                }
                else {
                    Directory.CreateDirectory(folderPath);
                    folderPath = folderPath + "/" + (monthString);
                    Directory.CreateDirectory(folderPath);
                }
            }
            else {
                Directory.CreateDirectory(folderPath);
                folderPath = folderPath + "/" + (year.ToString());
                Directory.CreateDirectory(folderPath);
                folderPath = folderPath + "/" + (monthString);
                Directory.CreateDirectory(folderPath);
            }
        }

        /// <summary>
        /// 年を指定して週報のフォルダを作成する
        /// </summary>
        /// <param name="year">年</param>
        protected void CreateFolderWeeklyReport(int year) {
            // Creates whichever of Folder2, Folder4 and the year folder are missing, in that
            // order. The year comes from the caller, which for weekly reports is the year of the
            // week's first date.
            string folderPath = "./" + Properties.Resources.Folder2;
            if (Directory.Exists(folderPath)) {
                folderPath = folderPath + "/" + Properties.Resources.Folder4;
                if (Directory.Exists(folderPath)) {
                    folderPath = folderPath + "/" + (year.ToString());
                    if (!Directory.Exists(folderPath)) {
                        Directory.CreateDirectory(folderPath);
                    }
                }
                else {
                    Directory.CreateDirectory(folderPath);
                    folderPath = folderPath + "/" + (year.ToString());
                    Directory.CreateDirectory(folderPath);
                }
            }
            else {
                Directory.CreateDirectory(folderPath);
                folderPath = folderPath + "/" + Properties.Resources.Folder4;
                Directory.CreateDirectory(folderPath);
                folderPath = folderPath + "/" + (year.ToString());
                Directory.CreateDirectory(folderPath);
            }
        }

        /// <summary>
        /// 年を指定して月報のフォルダを作成する
        /// </summary>
        /// <param name="year">年</param>
        protected void CreateFolderMonthlyReport(int year) {
            // The branching matches the weekly version, with Folder3 in place of Folder4. Folder2
            // is shared by both, so whichever report runs first creates it.
            string folderPath = "./" + Properties.Resources.Folder2;
            if (Directory.Exists(folderPath)) {
                folderPath = folderPath + "/" + Properties.Resources.Folder3;
                if (Directory.Exists(folderPath)) {
                    folderPath = folderPath + "/" + year.ToString();
                    if (!Directory.Exists(folderPath)) {
                        Directory.CreateDirectory(folderPath);
                    }
                }
                else {
                    Directory.CreateDirectory(folderPath);
                    folderPath = folderPath + "/" + year.ToString();
                    Directory.CreateDirectory(folderPath);
                }
            }
            else {
                Directory.CreateDirectory(folderPath);
                folderPath = folderPath + "/" + Properties.Resources.Folder3;
                Directory.CreateDirectory(folderPath);
                folderPath = folderPath + "/" + year.ToString();
                Directory.CreateDirectory(folderPath);
            }
        }

        /// <summary>
        /// 年月日を指定して、日報のパスを取得する
        /// </summary>
        /// <param name="year">年</param>
        /// <param name="month">月</param>
        /// <param name="day">日</param>
        /// <returns>日報のパス</returns>
        protected string GetFilePathDailyReport(int year, int month, int day) {
            // Month and day are both padded to two digits, so file names in a month folder sort by
            // day: month 3, day 7 gives File1_Y_03_07.Extension1 in ./Folder1/Y/03.
            string monthString;
            if (month <= 9) monthString = "0" + month.ToString();
            else monthString = month.ToString();
            string dayString;
            if (day <= 9) dayString = "0" + day.ToString();
            else dayString = day.ToString();
            string fileName = Properties.Resources.File1;
            string extension = Properties.Resources.Extension1;
            string reportName = fileName + "_" + year.ToString() + "_" + monthString + "_" + dayString + "." + extension;
            string filePath = "./" + Properties.Resources.Folder1 + "/" + year.ToString() + "/" + monthString + "/" + reportName;
            return filePath;
        }

        /// <summary>
        /// 年月日を指定して週報のパスを取得する
        /// </summary>
        /// <param name="year">年</param>
        /// <param name="month">月</param>
        /// <param name="day">日</param>
        /// <returns>週報のパス</returns>
        protected string GetFilePathWeeklyReport(int year, int month, int day) {
            // The file is named by the given day, which WeeklyReport passes as the week's first
            // date. There is no month folder, so all weeks of a year share one folder, e.g.
            // File3_Y_03_07.Extension2.
            string monthString;
            if (month <= 9) monthString = "0" + month.ToString();
            else monthString = month.ToString();
            string dayString;
            if (day <= 9) dayString = "0" + day.ToString();
            else dayString = day.ToString();
            string fileName = Properties.Resources.File3;
            string extension = Properties.Resources.Extension2;
            string reportName = fileName + "_" + year.ToString() + "_" + monthString + "_" + dayString + "." + extension;
            string filePath = "./" + Properties.Resources.Folder2 + "/" + Properties.Resources.Folder4 + "/" + year.ToString() + "/" + reportName;
            return filePath;
        }

        /// <summary>
        /// 年月を指定して月報のパスを取得する
        /// </summary>
        /// <param name="year">年</param>
        /// <param name="month">月</param>
        /// <returns>月報のパス</returns>
        protected string GetFilePathMonthlyReport(int year, int month) {
            string monthString;
            if (month <= 9) monthString = "0" + month.ToString();
            else monthString = month.ToString();
            // This path shares the weekly extension and has no day part: month 3 gives
            // ./Folder2/Folder3/Y/File2_Y_03.Extension2.
            string fileName = Properties.Resources.File2;
            string extension = Properties.Resources.Extension2;
            string reportName = fileName + "_" + year.ToString() + "_" + monthString + "." + extension;
            string filePath = "./" + Properties.Resources.Folder2 + "/" + Properties.Resources.Folder3 + "/" + year.ToString() + "/" + reportName;
            return filePath;
        }

        /// <summary>
        /// 報告ファイルをロードし、指定したキューに格納する
        /// </summary>
        /// <param name="filePath">報告ファイルのパス</param>
        /// <returns>指定したキュー</returns>
        public Notebook LoadReport(string filePath) {
            // A missing path returns null instead of throwing; other errors, such as an unreadable
            // file or bad XML, propagate after the finally block closes the reader.
            if (!File.Exists(filePath)) {
                return null;
            }
            Notebook result = new Notebook();
            FileStream fileStream = null;
            StreamReader streamReader = null;
            XmlTextReader xtReader = null;
            try {
                fileStream = File.Open(filePath, FileMode.Open, FileAccess.Read);
                streamReader = new StreamReader(fileStream);
                xtReader = new XmlTextReader(streamReader);
                // DTDs are refused and no resolver is set, so the reader neither expands declared
                // entities nor fetches external resources.
                xtReader.DtdProcessing = DtdProcessing.Prohibit;
                xtReader.XmlResolver = null;
                string checkText, plan;
                bool rootFound = false;
                bool inEntry = false;
                // IsStartElement first moves past whitespace and the XML declaration to the next
                // content node, so the hand-written tabs and line breaks need no handling of their
                // own. Nodes that match nothing awaited are stepped over with Read.
                while (!(xtReader.EOF)) {
                    // Everything before the first Tag1 element is skipped; rootFound stays true for
                    // the rest of the file.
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
                        // inEntry marks that we are inside a Tag2 element and waiting for its
                        // Tag3/Tag4 pair.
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
                                // If Tag4 does not follow Tag3, inEntry stays set and the reader
                                // moves on, so the text read here is dropped and the next Tag3
                                // starts a new pair.
                                checkText = xtReader.ReadElementString(Properties.Resources.Tag3);
                                if (xtReader.IsStartElement(Properties.Resources.Tag4)) {
                                    plan = xtReader.ReadElementString(Properties.Resources.Tag4);
                                    // Boolean.Parse accepts true or false in any letter case,
                                    // matching the True and False that CreateReport writes; other
                                    // text throws FormatException and ends the load.
                                    bool check = Boolean.Parse(checkText);
                                    if (plan != null) {
                                        result.AddTodoList(new TodoList(check, plan));
                                    }
                                    // Resetting inEntry lets the next Tag2 element start a new
                                    // entry.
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
                if (xtReader != null) xtReader.Close();
            }
            return result;
        }
    }
}

/*
 * Turns pasted quiz-page HTML into an answer list. Button_Click regex-matches each question title
 * in the mainHtml box, numbers it from 1, and passes it to ReadTxt, which searches 1.txt and
 * appends the matching line and the lines after it to anser.txt. The static mode flag, toggled by
 * Button_Click_1, decides whether ReadTxt stops at the first blank line or keeps looking for more
 * matches. ReadCsv looks up an Answers.csv row by its first field and appends it, plus the given
 * options, to 1.txt.
 */
namespace ClassicReadHelpBasic
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;

    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        private int questionId = 0;//題標
        public MainWindow()
        {
            InitializeComponent();
        }

        private  void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Numbering restarts at 1 on each click.
            questionId = 0;
            // The lazy match stops at the first "<span" after the title number.
            string pattern = "class=\"title\">\\d+.*?<span";
            string pattern1 = "<h class=\"question-title\"[^>]*?>[\\w\\W]*?<div class=\"hide question-item\">";
            string pattern0 = "class=\"question-title\">\\d+.*<";
            string pattern2 = "<label for=.*</label>";

            string mainHtmlInput = mainHtml.Text;
            showAnser.Text = "";

            //開始文字處理
            foreach (Match mat in Regex.Matches(mainHtmlInput, pattern))
            {
                Console.WriteLine(mat.Value);
                // Example: "class="title">12. What is X<span" loses its "class="title">12. "
                // prefix and the "<span", leaving "What is X" as the search text.
                string result = Regex.Replace(mat.Value, "class=\"title\">\\d+.\\s", "").Replace("<span", "");
                questionId++;
                ReadTxt(result, questionId);

            }

            mainHtml.Text = "";
            Console.WriteLine("hello");
        }


        private static void ReadCsv(string str, List<string> option)
        {
            try
            {
                using (StreamReader sr = new StreamReader("Answers.csv"))
                {
                    int i = 0;

                    while (!sr.EndOfStream)
                    {
                        string line = sr.ReadLine();
                        string[] values = line.Split(',');
                        i++;
                        string writeString = "";
                        // Only the first row whose first field equals str is written, because of
                        // the break below.
                        if (values[0].Equals(str))
                        {
                            for (int j = 0; j < values.Length; j++)
                            {
                                // Fields are joined with no separator, so the row "a,b,c" becomes
                                // "abc".
                                writeString = writeString + values[j];
                            }


                            writeString = writeString + "\n";
                            for (int j = 0; j < option.Count; j++)
                            {
                                // Each option goes on its own line after the joined row.
                                writeString = writeString + option[j] + "\n";
                            }

                            Console.WriteLine();
                            WriteForTxt("1.txt", writeString);
                            break;
                        }
                    }

                }


            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        private static void WriteForTxt(string path, string content)
        {
            // FileMode.Append creates the file if it is missing and adds to its end. WriteLine
            // then adds a newline after the content.
            FileStream stream = new FileStream(path, FileMode.Append);

            StreamWriter writer = new StreamWriter(stream);

            writer.WriteLine(content);

            writer.Close();
        }




        private static void ReadTxt(string str, int id)
        {

            try
            {
                using (StreamReader sr = new StreamReader("1.txt"))
                {
                    string line;
                    int startFlag = 0;
                    while ((line = sr.ReadLine()) != null)
                    {
                        // A match is a substring test, so any line containing the title starts a
                        // block. That line is written with the question number and "、" in front.
                        if (line.IndexOf(str) != -1)
                        {
                            startFlag = 1;
                            WriteForTxt("anser.txt", id.ToString()+"、"+line);
                        }
                        else if(startFlag == 1)
                        {
                            // The blank line that ends a block is not written.
                            if(line.Equals(""))
                            {
                                // In mode 0, reading stops after the first block. In mode 1, the
                                // block ends and later matching lines start new blocks.
                                if(mode == 0)
                                    break;
                                else if(mode == 1)
                                {
                                    startFlag = 0;
                                    continue;
                                }    
                            }
                            WriteForTxt("anser.txt", line);
                        }   
                    }
                }
            }
            catch (Exception e)
            {
                // Lines already appended to anser.txt stay there when an error is shown.
                MessageBox.Show("The file could not be read:" + Environment.NewLine + e.Message);
            }
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {   
            if(mode == 0)
                mode = 1;
            else
                mode = 0;
        }
        /// <summary>
        /// The field is static because the static ReadTxt reads it.
        /// </summary>
        private static int mode = 0;
        

     
       
    }
}

/*
 * Holds the display text, screen position and font size of each menu label for a skin, and fills
 * them either from a key=value file named language.ini beside the executable or from built-in
 * English or Japanese text. loadLanguage reads the file into the string fields and then applies
 * the English layout. The *_value methods change only positions and font sizes, while languageEng
 * and languageJap set text and layout together. All state is in public fields that callers read
 * directly, so whichever method ran last decides what they see. The position arrays are written in
 * place and never replaced.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace TTmenu_OS_Skin_Editor
{
    /// <summary>
    /// Each label has a string for its text, a two-element int array for its placement and a double
    /// for its font size. A few labels have extra placements (the _UPPER, _ROM_OPT and _SYS_OPT
    /// arrays) that reuse one string. Before any method runs, texts are null, positions are zero
    /// and every label font size is 8.5.
    /// </summary>
    class language
    {

        /// <summary>
        /// Every layout method overwrites this value: language_value and the English and Chinese
        /// layouts set 8.5, and both Japanese methods set 8. The 8.0 here is seen only before any
        /// of them runs.
        /// </summary>
        public double font_size = 8.0;               

        //UI
        public string _STR_LAST_SAVE_TIME;
        /// <summary>
        /// Like every text field, this is loaded only by loadLanguage or by languageEng and
        /// languageJap. It stays null until one of them sets it.
        /// </summary>
        public string _STR_SAVE_FILE_EMPTY;
        public string _NONE;
        public string _GO_BACK;
        public string _SYS_OPTION;
        /// <summary>
        /// Element 0 is the horizontal coordinate, since language_value derives it from the text
        /// width; element 1 is the vertical one. Methods write the elements in place, so a
        /// reference to this array taken earlier stays current.
        /// </summary>
        public int[] _SYS_OPTION_POS = new int[2];
        public double _SYS_OPTION_FontSize = 8.5;
        public string _PASSME_MODE;
        public int[] _PASSME_MODE_POS = new int[2];
        public double _PASSME_MODE_FontSize = 8.5;
        public string _GBA_MODE;
        public int[] _GBA_MODE_POS = new int[2];
        public double _GBA_MODE_FontSize = 8.5;
        public string _TURN_OFF;
        public int[] _TURN_OFF_POS = new int[2];
        public double _TURN_OFF_FontSize = 8.5;
        public string _LIGHT_MODE;
        public int[] _LIGHT_MODE_POS = new int[2];
        public double _LIGHT_MODE_FontSize = 8.5;
        public string _FILE_CNT;
        public int[] _FILE_CNT_POS = new int[2];
        public double _FILE_CNT_FontSize = 8.5;
        /// <summary>
        /// loadLanguage has no case for this field; only languageEng and languageJap set it. After
        /// a file load alone it keeps its previous value, which is null if neither was called.
        /// </summary>
        public string _TIME_FORMAT;
        public string _FILE_ICON;
        public int[] _FILE_ICON_POS = new int[2];
        public double _FILE_ICON_FontSize = 8.5;
        public string _FILE_NAME;
        public int[] _FILE_NAME_POS = new int[2];
        public double _FILE_NAME_FontSize = 8.5;
        /// <summary>
        /// This is a second placement for the text in _FILE_NAME; the _FILE_SIZE_UPPER pair below
        /// works the same way for _FILE_SIZE.
        /// </summary>
        public int[] _FILE_NAME_UPPER_POS = new int[2];
        public double _FILE_NAME_UPPER_FontSize = 8.5;
        public string _FILE_SIZE;
        public int[] _FILE_SIZE_POS = new int[2];
        public double _FILE_SIZE_FontSize = 8.5;
        public int[] _FILE_SIZE_UPPER_POS = new int[2];
        public double _FILE_SIZE_UPPER_FontSize = 8.5;
        public string _MANU_CODE;
        public int[] _MANU_CODE_POS = new int[2];
        public double _MANU_CODE_FontSize = 8.5;
        public string _SAVE_TIME;
        public int[] _SAVE_TIME_POS = new int[2];
        public double _SAVE_TIME_FontSize = 8.5;
        public string _FILE_MSG1;
        public string _FILE_MSG2;
        public string _OPTION;
        public int[] _OPTION_POS = new int[2];
        public double _OPTION_FontSize = 8.5;
        public string _CHEAT;
        public int[] _CHEAT_POS = new int[2];
        public double _CHEAT_FontSize = 8.5;
        /// <summary>
        /// This placement and size have no string field of their own in this class.
        /// </summary>
        public int[] _CHEAT_OPT_POS = new int[2];
        public double _CHEAT_OPT_FontSize = 8.5;
        public string _DMA_READ;
        public int[] _DMA_READ_POS = new int[2];
        public double _DMA_READ_FontSize = 8.5;
        public string _SOFTRESET;
        public int[] _SOFTRESET_POS = new int[2];
        public double _SOFTRESET_FontSize = 8.5;
        public string _SOFTRSTDEF;
        public int[] _SOFTRSTDEF_POS = new int[2];
        public double _SOFTRSTDEF_FontSize = 8.5;
        public string _ON;
        /// <summary>
        /// _ON and _OFF each have two placements. Every method here gives _ON and _OFF identical
        /// coordinates for both, so the two texts share the same spots.
        /// </summary>
        public int[] _ON_ROM_OPT_POS = new int[2];
        public int[] _ON_SYS_OPT_POS = new int[2];
        public double _ON_FontSize = 8.5;
        public string _OFF;
        public int[] _OFF_ROM_OPT_POS = new int[2];
        public int[] _OFF_SYS_OPT_POS = new int[2];
        public double _OFF_FontSize = 8.5;

        /// <summary>
        /// Reads language.ini line by line and stores the text after each known key in the matching
        /// field. It then applies the English layout. Fields whose keys are absent from the file
        /// keep their previous values.
        /// </summary>
        public void loadLanguage()
        {
            // The file is looked up in the executable's directory. If it is absent, the
            // StreamReader constructor throws FileNotFoundException before any field changes.
            string _ini = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "language.ini");
            // UTF-8 is named explicitly so that non-ASCII label text decodes correctly.
            StreamReader read = new StreamReader(_ini, System.Text.Encoding.GetEncoding("utf-8"));
            string text = "";

            // Peek returns -1 at end of stream, so the loop reads each line once, blank lines
            // included.
            while (read.Peek() > -1)
            {
                text = read.ReadLine();
                // The key stays null when the line contains no '='.
                string value = null;

                // The key is everything before the first '=', and later '=' characters stay part
                // of the text. For example, "OPTION=Opt=A" gives the key "OPTION", and
                // Substring(7) then gives the text "Opt=A".
                for (int i = 0; i < text.Length; i++)
                {
                    string get_char = text.Substring(i, 1);
                    if (get_char == "=")
                    {
                        value = text.Substring(0, i);
                        break;
                    }
                }
                int inx;
                // Keys are matched exactly and case-sensitively, spaces included, so "NONE =x" has
                // the key "NONE " and matches no case. A null key matches no case and there is no
                // default, so lines without '=' and unknown keys are skipped. A repeated key
                // overwrites the earlier value.
                switch (value)
                {
                    // A line that starts with '=' yields an empty key and is ignored.
                    case "":
                        break;
                    // Each Substring offset is the key's length plus one for the '='. The stored
                    // text is everything after the '=', with no trimming: "STR_LAST_SAVE_TIME" has
                    // 18 characters, hence 19. Renaming a key requires changing its offset as
                    // well.
                    case "STR_LAST_SAVE_TIME":
                        _STR_LAST_SAVE_TIME = text.Substring(19);
                        break;
                    case "STR_SAVE_FILE_EMPTY":
                        _STR_SAVE_FILE_EMPTY = text.Substring(20);
                        break;
                    case "NONE":
                        _NONE = text.Substring(5);
                        break;
                    case "GO_BACK":
                        _GO_BACK = text.Substring(8);
                        break;
                    case "SYS_OPTION":
                        _SYS_OPTION = text.Substring(11);
                        break;
                    case "PASSME_MODE":
                        _PASSME_MODE = text.Substring(12);
                        break;
                    case "GBA_MODE":
                        _GBA_MODE = text.Substring(9);
                        break;
                    case "TURN_OFF":
                        _TURN_OFF = text.Substring(9);
                        break;
                    case "LIGHT_MODE":
                        _LIGHT_MODE = text.Substring(11);
                        break;
                    // The text is cut at the first '['. After the cut, the string's length equals
                    // inx, so the loop ends at the next test. For "Files[3]", inx reaches 5 and
                    // the text becomes "Files". Text without '[' is kept whole.
                    case "FILE_CNT":
                        _FILE_CNT = text.Substring(9);
                        for (inx = 0; inx < _FILE_CNT.Length; inx++)
                        {
                            if (_FILE_CNT.Substring(inx, 1) == "[")
                            {
                                _FILE_CNT = _FILE_CNT.Substring(0, inx);
                            }
                        }
                        break;
                    case "FILE_ICON":
                        _FILE_ICON = text.Substring(10);
                        break;
                    case "FILE_NAME":
                        _FILE_NAME = text.Substring(10);
                        break;
                    case "FILE_SIZE":
                        _FILE_SIZE = text.Substring(10);
                        break;
                    case "MANU_CODE":
                        _MANU_CODE = text.Substring(10);
                        break;
                    case "SAVE_TIME":
                        _SAVE_TIME = text.Substring(10);
                        break;
                    case "FILE_MSG1":
                        _FILE_MSG1 = text.Substring(10);
                        break;
                    case "FILE_MSG2":
                        _FILE_MSG2 = text.Substring(10);
                        break;
                    // Whole keys are compared, not prefixes, so "OPTION" and "SYS_OPTION" never
                    // collide.
                    case "OPTION":
                        _OPTION = text.Substring(7);
                        break;
                    case "CHEAT":
                        _CHEAT = text.Substring(6);
                        break;
                    case "DMA_READ":
                        _DMA_READ = text.Substring(9);
                        break;
                    case "SOFTRESET":
                        _SOFTRESET = text.Substring(10);
                        break;
                    case "SOFTRSTDEF":
                        _SOFTRSTDEF = text.Substring(11);
                        break;
                    // The offsets 3 and 4 cover "ON=" and "OFF="; a line such as "ONX=..." has a
                    // different key and is ignored.
                    case "ON":
                        _ON = text.Substring(3);
                        break;
                    case "OFF":
                        _OFF = text.Substring(4);
                        break;
                }
            }
            read.Close();

            // The file supplies no positions or font sizes, so every load ends with the English
            // layout, whatever language the text is in. To use another layout, call one of the
            // other *_value methods after loading.
            languageEng_value();

        }

        //自定义的语言坐标
        public void language_value()
        {
            // This layout centres the two heading labels according to their text length and sets
            // most other labels to fixed values. It reads _SYS_OPTION.Length and _OPTION.Length,
            // so both must be set by loadLanguage, languageEng or languageJap; otherwise it throws
            // NullReferenceException. For PASSME_MODE, GBA_MODE, TURN_OFF and LIGHT_MODE it sets
            // only the vertical coordinate, leaving the horizontal ones as an earlier call left
            // them.
            font_size = 8.5;

            // The label is centred on 32 at 13.5 per character, and Convert.ToInt32 rounds halves
            // to even. "Option" (6 characters) gives 6*13.5/2 = 40.5, which rounds to 40, so x =
            // -8. Four characters give 27, so x = 5. Any text longer than 4 characters gives a
            // negative x.
            _SYS_OPTION_POS[0] = 32 - Convert.ToInt32(_SYS_OPTION.Length * 13.5 / 2);
            _SYS_OPTION_POS[1] = 3;
            _SYS_OPTION_FontSize = 8.8;
            _PASSME_MODE_POS[1] = 68;
            _PASSME_MODE_FontSize = 8.8;
            _GBA_MODE_POS[1] = 93;
            _GBA_MODE_FontSize = 8.8;
            _TURN_OFF_POS[1] = 118;
            _TURN_OFF_FontSize = 8.8;
            _LIGHT_MODE_POS[1] = 143;
            _LIGHT_MODE_FontSize = 8.8;
            // The vertical position 0 here differs from the 2 used by the English layout.
            _FILE_CNT_POS[0] = 210;
            _FILE_CNT_POS[1] = 0;
            _FILE_CNT_FontSize = 8.8;
            _FILE_ICON_POS[0] = 1;
            _FILE_ICON_POS[1] = 25;
            _FILE_ICON_FontSize = 8.8;
            _FILE_NAME_POS[0] = 100;
            _FILE_NAME_POS[1] = 25;
            _FILE_NAME_FontSize = 8.8;
            _FILE_NAME_UPPER_POS[0] = 20;
            _FILE_NAME_UPPER_POS[1] = 65;
            _FILE_NAME_UPPER_FontSize = 8.8;
            _FILE_SIZE_POS[0] = 180;
            _FILE_SIZE_POS[1] = 25;
            _FILE_SIZE_FontSize = 8.8;
            _FILE_SIZE_UPPER_POS[0] = 20;
            _FILE_SIZE_UPPER_POS[1] = 80;
            _FILE_SIZE_UPPER_FontSize = 8.8;
            _MANU_CODE_POS[0] = 20;
            _MANU_CODE_POS[1] = 120;
            _MANU_CODE_FontSize = 8.8;
            _SAVE_TIME_POS[0] = 20;
            _SAVE_TIME_POS[1] = 105;
            _SAVE_TIME_FontSize = 8.8;
            // _OPTION is centred with the same formula as _SYS_OPTION above.
            _OPTION_POS[0] = 32 - Convert.ToInt32(_OPTION.Length * 13.5 / 2);
            _OPTION_POS[1] = 3;
            _OPTION_FontSize = 8.8;
            _CHEAT_POS[0] = 80;
            _CHEAT_POS[1] = 3;
            _CHEAT_FontSize = 8.8;
            _CHEAT_OPT_POS[0] = 40;
            _CHEAT_OPT_POS[1] = 103;
            _CHEAT_OPT_FontSize = 8.8;
            _DMA_READ_POS[0] = 5;
            _DMA_READ_POS[1] = 41;
            _DMA_READ_FontSize = 8.8;
            _SOFTRESET_POS[0] = 25;
            _SOFTRESET_POS[1] = 72;
            _SOFTRESET_FontSize = 8.8;
            _SOFTRSTDEF_POS[0] = 20;
            _SOFTRSTDEF_POS[1] = 41;
            _SOFTRSTDEF_FontSize = 8.8;
            _ON_ROM_OPT_POS[0] = 87;
            _ON_ROM_OPT_POS[1] = 43;
            _ON_SYS_OPT_POS[0] = 110;
            _ON_SYS_OPT_POS[1] = 43;
            _ON_FontSize = 8.8;
            _OFF_ROM_OPT_POS[0] = 87;
            _OFF_ROM_OPT_POS[1] = 43;
            _OFF_SYS_OPT_POS[0] = 110;
            _OFF_SYS_OPT_POS[1] = 43;
            _OFF_FontSize = 8.8;
        }

        //自定义的语言英文坐标
        public void languageEng_value()
        {
            // This is the fixed English layout. Its positions and sizes equal those set by
            // languageEng, and no text is touched. loadLanguage calls it after reading the file.
            font_size = 8.5;

            _SYS_OPTION_POS[0] = 4;
            _SYS_OPTION_POS[1] = 3;
            _SYS_OPTION_FontSize = 8.8;
            _PASSME_MODE_POS[0] = 116;
            _PASSME_MODE_POS[1] = 68;
            _PASSME_MODE_FontSize = 8.8;
            _GBA_MODE_POS[0] = 128;
            _GBA_MODE_POS[1] = 93;
            _GBA_MODE_FontSize = 8.8;
            _TURN_OFF_POS[0] = 130;
            _TURN_OFF_POS[1] = 118;
            _TURN_OFF_FontSize = 8.8;
            _LIGHT_MODE_POS[0] = 131;
            _LIGHT_MODE_POS[1] = 143;
            _LIGHT_MODE_FontSize = 8.8;
            _FILE_CNT_POS[0] = 210;
            _FILE_CNT_POS[1] = 2;
            _FILE_CNT_FontSize = 8.8;
            _FILE_ICON_POS[0] = 1;
            _FILE_ICON_POS[1] = 25;
            _FILE_ICON_FontSize = 8.8;
            _FILE_NAME_POS[0] = 100;
            _FILE_NAME_POS[1] = 25;
            _FILE_NAME_FontSize = 8.8;
            _FILE_NAME_UPPER_POS[0] = 20;
            _FILE_NAME_UPPER_POS[1] = 65;
            _FILE_NAME_UPPER_FontSize = 8.8;
            _FILE_SIZE_POS[0] = 180;
            _FILE_SIZE_POS[1] = 25;
            _FILE_SIZE_FontSize = 8.8;
            _FILE_SIZE_UPPER_POS[0] = 20;
            _FILE_SIZE_UPPER_POS[1] = 80;
            _FILE_SIZE_UPPER_FontSize = 8.8;
            _MANU_CODE_POS[0] = 20;
            _MANU_CODE_POS[1] = 120;
            _MANU_CODE_FontSize = 8.8;
            _SAVE_TIME_POS[0] = 20;
            _SAVE_TIME_POS[1] = 105;
            _SAVE_TIME_FontSize = 8.8;
            _OPTION_POS[0] = 14;
            _OPTION_POS[1] = 3;
            _OPTION_FontSize = 8.8;
            _CHEAT_POS[0] = 80;
            _CHEAT_POS[1] = 3;
            _CHEAT_FontSize = 8.8;
            _CHEAT_OPT_POS[0] = 40;
            _CHEAT_OPT_POS[1] = 103;
            _CHEAT_OPT_FontSize = 8.8;
            _DMA_READ_POS[0] = 5;
            _DMA_READ_POS[1] = 41;
            _DMA_READ_FontSize = 8.8;
            _SOFTRESET_POS[0] = 25;
            _SOFTRESET_POS[1] = 72;
            _SOFTRESET_FontSize = 8.8;
            _SOFTRSTDEF_POS[0] = 20;
            _SOFTRSTDEF_POS[1] = 41;
            _SOFTRSTDEF_FontSize = 8.8;
            _ON_ROM_OPT_POS[0] = 87;
            _ON_ROM_OPT_POS[1] = 43;
            _ON_SYS_OPT_POS[0] = 110;
            _ON_SYS_OPT_POS[1] = 43;
            _ON_FontSize = 8.8;
            _OFF_ROM_OPT_POS[0] = 87;
            _OFF_ROM_OPT_POS[1] = 43;
            _OFF_SYS_OPT_POS[0] = 110;
            _OFF_SYS_OPT_POS[1] = 43;
            _OFF_FontSize = 8.8;
        }

        /// <summary>
        /// This Japanese layout uses smaller type: base size 8, file-list labels 8, menu and option
        /// labels 8.5, and the two cheat labels 9. It changes no text, so it works with text from a
        /// file or from languageJap.
        /// </summary>
        public void languageJap_value()
        {
            font_size = 8;

            _SYS_OPTION_POS[0] = 2;
            _SYS_OPTION_POS[1] = 4;
            _SYS_OPTION_FontSize = 8.5;
            _PASSME_MODE_POS[0] = 112;
            _PASSME_MODE_POS[1] = 68;
            _PASSME_MODE_FontSize = 8.5;
            _GBA_MODE_POS[0] = 123;
            _GBA_MODE_POS[1] = 93;
            _GBA_MODE_FontSize = 8.5;
            _TURN_OFF_POS[0] = 132;
            _TURN_OFF_POS[1] = 118;
            _TURN_OFF_FontSize = 8.5;
            _LIGHT_MODE_POS[0] = 138;
            _LIGHT_MODE_POS[1] = 143;
            _LIGHT_MODE_FontSize = 8.5;
            _FILE_CNT_POS[0] = 195;
            _FILE_CNT_POS[1] = 0;
            _FILE_CNT_FontSize = 8;
            _FILE_ICON_POS[0] = 1;
            _FILE_ICON_POS[1] = 25;
            _FILE_ICON_FontSize = 8;
            _FILE_NAME_POS[0] = 100;
            _FILE_NAME_POS[1] = 25;
            _FILE_NAME_FontSize = 8;
            _FILE_NAME_UPPER_POS[0] = 20;
            _FILE_NAME_UPPER_POS[1] = 65;
            _FILE_NAME_UPPER_FontSize = 8;
            // The size column sits at 185 in this layout, 5 to the right of the other layouts.
            _FILE_SIZE_POS[0] = 185;
            _FILE_SIZE_POS[1] = 25;
            _FILE_SIZE_FontSize = 8;
            _FILE_SIZE_UPPER_POS[0] = 20;
            _FILE_SIZE_UPPER_POS[1] = 80;
            _FILE_SIZE_UPPER_FontSize = 8;
            _MANU_CODE_POS[0] = 20;
            _MANU_CODE_POS[1] = 120;
            _MANU_CODE_FontSize = 8;
            _SAVE_TIME_POS[0] = 20;
            _SAVE_TIME_POS[1] = 105;
            _SAVE_TIME_FontSize = 8;
            _OPTION_POS[0] = 10;
            _OPTION_POS[1] = 4;
            _OPTION_FontSize = 8.5;
            _CHEAT_POS[0] = 80;
            _CHEAT_POS[1] = 3;
            _CHEAT_FontSize = 9;
            _CHEAT_OPT_POS[0] = 36;
            _CHEAT_OPT_POS[1] = 103;
            _CHEAT_OPT_FontSize = 9;
            // DMA_READ starts at x = 0 here, the left edge, while the other layouts indent it.
            _DMA_READ_POS[0] = 0;
            _DMA_READ_POS[1] = 41;
            _DMA_READ_FontSize = 8.5;
            _SOFTRESET_POS[0] = 35;
            _SOFTRESET_POS[1] = 72;
            _SOFTRESET_FontSize = 8.5;
            _SOFTRSTDEF_POS[0] = 10;
            _SOFTRSTDEF_POS[1] = 41;
            _SOFTRSTDEF_FontSize = 8.5;
            _ON_ROM_OPT_POS[0] = 87;
            _ON_ROM_OPT_POS[1] = 43;
            _ON_SYS_OPT_POS[0] = 110;
            _ON_SYS_OPT_POS[1] = 43;
            _ON_FontSize = 8.5;
            _OFF_ROM_OPT_POS[0] = 87;
            _OFF_ROM_OPT_POS[1] = 43;
            _OFF_SYS_OPT_POS[0] = 110;
            _OFF_SYS_OPT_POS[1] = 43;
            _OFF_FontSize = 8.5;
        }

        //中文简体的坐标                                  
        public void languageChs_value()
        {
            // Font sizes match the English layout (8.5 base, 8.8 labels), but several horizontal
            // positions differ. For example, TURN_OFF is at 140 instead of 130, CHEAT at 75
            // instead of 80 and CHEAT_OPT at 28 instead of 40. This class has no method that sets
            // Chinese text, so only loadLanguage can supply it.
            font_size = 8.5;

            _SYS_OPTION_POS[0] = 4;
            _SYS_OPTION_POS[1] = 3;
            _SYS_OPTION_FontSize = 8.8;
            _PASSME_MODE_POS[0] = 116;
            _PASSME_MODE_POS[1] = 68;
            _PASSME_MODE_FontSize = 8.8;
            _GBA_MODE_POS[0] = 128;
            _GBA_MODE_POS[1] = 93;
            _GBA_MODE_FontSize = 8.8;
            _TURN_OFF_POS[0] = 140;
            _TURN_OFF_POS[1] = 118;
            _TURN_OFF_FontSize = 8.8;
            _LIGHT_MODE_POS[0] = 128;
            _LIGHT_MODE_POS[1] = 143;
            _LIGHT_MODE_FontSize = 8.8;
            // The file count moves to x = 200 and y = 0, compared with 210 and 2 in the English
            // layout.
            _FILE_CNT_POS[0] = 200;
            _FILE_CNT_POS[1] = 0;
            _FILE_CNT_FontSize = 8.8;
            _FILE_ICON_POS[0] = 1;
            _FILE_ICON_POS[1] = 25;
            _FILE_ICON_FontSize = 8.8;
            _FILE_NAME_POS[0] = 100;
            _FILE_NAME_POS[1] = 25;
            _FILE_NAME_FontSize = 8.8;
            _FILE_NAME_UPPER_POS[0] = 20;
            _FILE_NAME_UPPER_POS[1] = 65;
            _FILE_NAME_UPPER_FontSize = 8.8;
            _FILE_SIZE_POS[0] = 180;
            _FILE_SIZE_POS[1] = 25;
            _FILE_SIZE_FontSize = 8.8;
            _FILE_SIZE_UPPER_POS[0] = 20;
            _FILE_SIZE_UPPER_POS[1] = 80;
            _FILE_SIZE_UPPER_FontSize = 8.8;
            _MANU_CODE_POS[0] = 20;
            _MANU_CODE_POS[1] = 120;
            _MANU_CODE_FontSize = 8.8;
            _SAVE_TIME_POS[0] = 20;
            _SAVE_TIME_POS[1] = 105;
            _SAVE_TIME_FontSize = 8.8;
            _OPTION_POS[0] = 18;
            _OPTION_POS[1] = 3;
            _OPTION_FontSize = 8.8;
            _CHEAT_POS[0] = 75;
            _CHEAT_POS[1] = 3;
            _CHEAT_FontSize = 8.8;
            _CHEAT_OPT_POS[0] = 28;
            _CHEAT_OPT_POS[1] = 103;
            _CHEAT_OPT_FontSize = 8.8;
            _DMA_READ_POS[0] = 12;
            _DMA_READ_POS[1] = 41;
            _DMA_READ_FontSize = 8.8;
            _SOFTRESET_POS[0] = 13;
            _SOFTRESET_POS[1] = 72;
            _SOFTRESET_FontSize = 8.8;
            _SOFTRSTDEF_POS[0] = 20;
            _SOFTRSTDEF_POS[1] = 41;
            _SOFTRSTDEF_FontSize = 8.8;
            _ON_ROM_OPT_POS[0] = 87;
            _ON_ROM_OPT_POS[1] = 43;
            _ON_SYS_OPT_POS[0] = 110;
            _ON_SYS_OPT_POS[1] = 43;
            _ON_FontSize = 8.8;
            _OFF_ROM_OPT_POS[0] = 87;
            _OFF_ROM_OPT_POS[1] = 43;
            _OFF_SYS_OPT_POS[0] = 110;
            _OFF_SYS_OPT_POS[1] = 43;
            _OFF_FontSize = 8.8;
        }

        //中文繁体的坐标
        public void languageCht_value()
        {
            // Every value here equals the one set by languageChs_value. A change to either layout
            // must be copied to the other if the two are to stay alike.
            font_size = 8.5;

            _SYS_OPTION_POS[0] = 4;
            _SYS_OPTION_POS[1] = 3;
            _SYS_OPTION_FontSize = 8.8;
            _PASSME_MODE_POS[0] = 116;
            _PASSME_MODE_POS[1] = 68;
            _PASSME_MODE_FontSize = 8.8;
            _GBA_MODE_POS[0] = 128;
            _GBA_MODE_POS[1] = 93;
            _GBA_MODE_FontSize = 8.8;
            _TURN_OFF_POS[0] = 140;
            _TURN_OFF_POS[1] = 118;
            _TURN_OFF_FontSize = 8.8;
            _LIGHT_MODE_POS[0] = 128;
            _LIGHT_MODE_POS[1] = 143;
            _LIGHT_MODE_FontSize = 8.8;
            _FILE_CNT_POS[0] = 200;
            _FILE_CNT_POS[1] = 0;
            _FILE_CNT_FontSize = 8.8;
            _FILE_ICON_POS[0] = 1;
            _FILE_ICON_POS[1] = 25;
            _FILE_ICON_FontSize = 8.8;
            _FILE_NAME_POS[0] = 100;
            _FILE_NAME_POS[1] = 25;
            _FILE_NAME_FontSize = 8.8;
            _FILE_NAME_UPPER_POS[0] = 20;
            _FILE_NAME_UPPER_POS[1] = 65;
            _FILE_NAME_UPPER_FontSize = 8.8;
            _FILE_SIZE_POS[0] = 180;
            _FILE_SIZE_POS[1] = 25;
            _FILE_SIZE_FontSize = 8.8;
            _FILE_SIZE_UPPER_POS[0] = 20;
            _FILE_SIZE_UPPER_POS[1] = 80;
            _FILE_SIZE_UPPER_FontSize = 8.8;
            _MANU_CODE_POS[0] = 20;
            _MANU_CODE_POS[1] = 120;
            _MANU_CODE_FontSize = 8.8;
            _SAVE_TIME_POS[0] = 20;
            _SAVE_TIME_POS[1] = 105;
            _SAVE_TIME_FontSize = 8.8;
            _OPTION_POS[0] = 18;
            _OPTION_POS[1] = 3;
            _OPTION_FontSize = 8.8;
            _CHEAT_POS[0] = 75;
            _CHEAT_POS[1] = 3;
            _CHEAT_FontSize = 8.8;
            _CHEAT_OPT_POS[0] = 28;
            _CHEAT_OPT_POS[1] = 103;
            _CHEAT_OPT_FontSize = 8.8;
            _DMA_READ_POS[0] = 12;
            _DMA_READ_POS[1] = 41;
            _DMA_READ_FontSize = 8.8;
            _SOFTRESET_POS[0] = 13;
            _SOFTRESET_POS[1] = 72;
            _SOFTRESET_FontSize = 8.8;
            _SOFTRSTDEF_POS[0] = 20;
            _SOFTRSTDEF_POS[1] = 41;
            _SOFTRSTDEF_FontSize = 8.8;
            _ON_ROM_OPT_POS[0] = 87;
            _ON_ROM_OPT_POS[1] = 43;
            _ON_SYS_OPT_POS[0] = 110;
            _ON_SYS_OPT_POS[1] = 43;
            _ON_FontSize = 8.8;
            _OFF_ROM_OPT_POS[0] = 87;
            _OFF_ROM_OPT_POS[1] = 43;
            _OFF_SYS_OPT_POS[0] = 110;
            _OFF_SYS_OPT_POS[1] = 43;
            _OFF_FontSize = 8.8;
        }

        //直接修改语言为英语使用的坐标
        public void languageEng()
        {
            // Sets built-in English text and the English layout in one call, including
            // _TIME_FORMAT, which the file cannot set. Its positions and sizes match
            // languageEng_value's. Editing one without the other would make a file load and this
            // call disagree.
            font_size = 8.5;

            // These printf-style placeholders (%d, %02d) are stored as plain text. This class
            // never formats with them, and .NET String.Format would not expand them.
            _STR_LAST_SAVE_TIME = "SaveTime：　%d-%d-%d-，%02d:%02d:%02d";
            _STR_SAVE_FILE_EMPTY = "No save file";
            _NONE = "None";
            _GO_BACK = "Back(B)";
            _SYS_OPTION = "SysOption";
            _SYS_OPTION_POS[0] = 4;
            _SYS_OPTION_POS[1] = 3;
            _SYS_OPTION_FontSize = 8.8;
            _PASSME_MODE = "PASSME Mode";
            _PASSME_MODE_POS[0] = 116;
            _PASSME_MODE_POS[1] = 68;
            _PASSME_MODE_FontSize = 8.8;
            _GBA_MODE = "GBA Mode";
            _GBA_MODE_POS[0] = 128;
            _GBA_MODE_POS[1] = 93;
            _GBA_MODE_FontSize = 8.8;
            _TURN_OFF = "Power Off";
            _TURN_OFF_POS[0] = 130;
            _TURN_OFF_POS[1] = 118;
            _TURN_OFF_FontSize = 8.8;
            _LIGHT_MODE = "Brightness";
            _LIGHT_MODE_POS[0] = 131;
            _LIGHT_MODE_POS[1] = 143;
            _LIGHT_MODE_FontSize = 8.8;
            // There is no '[' suffix here, unlike the file form that loadLanguage cuts at '['.
            _FILE_CNT = "File";
            _FILE_CNT_POS[0] = 210;
            _FILE_CNT_POS[1] = 2;
            _FILE_CNT_FontSize = 8.8;
            _TIME_FORMAT = "%04d/%02d/%02d, %02d:%02d:%02d";
            _FILE_ICON = "Icon";
            _FILE_ICON_POS[0] = 1;
            _FILE_ICON_POS[1] = 25;
            _FILE_ICON_FontSize = 8.8;
            _FILE_NAME = "Name";
            _FILE_NAME_POS[0] = 100;
            _FILE_NAME_POS[1] = 25;
            _FILE_NAME_FontSize = 8.8;
            _FILE_NAME_UPPER_POS[0] = 20;
            _FILE_NAME_UPPER_POS[1] = 65;
            _FILE_NAME_UPPER_FontSize = 8.8;
            _FILE_SIZE = "Size";
            _FILE_SIZE_POS[0] = 180;
            _FILE_SIZE_POS[1] = 25;
            _FILE_SIZE_FontSize = 8.8;
            _FILE_SIZE_UPPER_POS[0] = 20;
            _FILE_SIZE_UPPER_POS[1] = 80;
            _FILE_SIZE_UPPER_FontSize = 8.8;
            _MANU_CODE = "GameCode";
            _MANU_CODE_POS[0] = 20;
            _MANU_CODE_POS[1] = 120;
            _MANU_CODE_FontSize = 8.8;
            _SAVE_TIME = "SaveTime";
            _SAVE_TIME_POS[0] = 20;
            _SAVE_TIME_POS[1] = 105;
            _SAVE_TIME_FontSize = 8.8;

            // Both file messages are set to fixed values, replacing any text an earlier file load
            // left.
            _FILE_MSG1 = "";
            _FILE_MSG2 = "";

            _OPTION = "Option";
            _OPTION_POS[0] = 14;
            _OPTION_POS[1] = 3;
            _OPTION_FontSize = 8.8;
            _CHEAT = "Cheat";
            _CHEAT_POS[0] = 80;
            _CHEAT_POS[1] = 3;
            _CHEAT_FontSize = 8.8;
            _CHEAT_OPT_POS[0] = 40;
            _CHEAT_OPT_POS[1] = 103;
            _CHEAT_OPT_FontSize = 8.8;
            _DMA_READ = "DMA Mode";
            _DMA_READ_POS[0] = 5;
            _DMA_READ_POS[1] = 41;
            _DMA_READ_FontSize = 8.8;
            _SOFTRESET = "Softreset";
            _SOFTRESET_POS[0] = 25;
            _SOFTRESET_POS[1] = 72;
            _SOFTRESET_FontSize = 8.8;
            _SOFTRSTDEF = "Default reset";
            _SOFTRSTDEF_POS[0] = 20;
            _SOFTRSTDEF_POS[1] = 41;
            _SOFTRSTDEF_FontSize = 8.8;
            _ON = "On";
            _ON_ROM_OPT_POS[0] = 87;
            _ON_ROM_OPT_POS[1] = 43;
            _ON_SYS_OPT_POS[0] = 110;
            _ON_SYS_OPT_POS[1] = 43;
            _ON_FontSize = 8.8;
            _OFF = "Off";
            _OFF_ROM_OPT_POS[0] = 87;
            _OFF_ROM_OPT_POS[1] = 43;
            _OFF_SYS_OPT_POS[0] = 110;
            _OFF_SYS_OPT_POS[1] = 43;
            _OFF_FontSize = 8.8;
        }


        //直接修改语言为日语使用的坐标
        public void languageJap()
        {
            // Sets built-in Japanese text, a Japanese layout and base font 8 in one call. Its
            // coordinates follow languageJap_value closely but not in every field. Here FILE_CNT's
            // vertical position is 2 and DMA_READ's is 42; languageJap_value sets 0 and 41.
            font_size = 8;

            _STR_LAST_SAVE_TIME = "アーカイブさせる期日：　%d-%d-%d-，%02d:%02d:%02d";
            _STR_SAVE_FILE_EMPTY = "まだアーカイブさせると発見しない";
            _NONE = "無";
            _GO_BACK = "戻り帰る(B)";
            _SYS_OPTION = "系オプション";
            _SYS_OPTION_POS[0] = 2;
            _SYS_OPTION_POS[1] = 4;
            _SYS_OPTION_FontSize = 8.5;
            _PASSME_MODE = "PASSME パターン";
            _PASSME_MODE_POS[0] = 112;
            _PASSME_MODE_POS[1] = 68;
            _PASSME_MODE_FontSize = 8.5;
            _GBA_MODE = "GBA パターン";
            _GBA_MODE_POS[0] = 123;
            _GBA_MODE_POS[1] = 93;
            _GBA_MODE_FontSize = 8.5;
            _TURN_OFF = "電源オフ";
            _TURN_OFF_POS[0] = 132;
            _TURN_OFF_POS[1] = 118;
            _TURN_OFF_FontSize = 8.5;
            _LIGHT_MODE = "明るさ";
            _LIGHT_MODE_POS[0] = 138;
            _LIGHT_MODE_POS[1] = 143;
            _LIGHT_MODE_FontSize = 8.5;
            _FILE_CNT = "ファイル";
            _FILE_CNT_POS[0] = 195;
            _FILE_CNT_POS[1] = 2;
            _FILE_CNT_FontSize = 8;
            // The time format string is the same pattern as in languageEng; only the labels around
            // it change.
            _TIME_FORMAT = "%04d/%02d/%02d, %02d:%02d:%02d";
            _FILE_ICON = "アイコン";
            _FILE_ICON_POS[0] = 1;
            _FILE_ICON_POS[1] = 25;
            _FILE_ICON_FontSize = 8;
            _FILE_NAME = "ファイル名";
            _FILE_NAME_POS[0] = 100;
            _FILE_NAME_POS[1] = 25;
            _FILE_NAME_FontSize = 8;
            _FILE_NAME_UPPER_POS[0] = 20;
            _FILE_NAME_UPPER_POS[1] = 65;
            _FILE_NAME_UPPER_FontSize = 8;
            _FILE_SIZE = "ファイルサイズ";
            _FILE_SIZE_POS[0] = 185;
            _FILE_SIZE_POS[1] = 25;
            _FILE_SIZE_FontSize = 8;
            _FILE_SIZE_UPPER_POS[0] = 20;
            _FILE_SIZE_UPPER_POS[1] = 80;
            _FILE_SIZE_UPPER_FontSize = 8;
            _MANU_CODE = "ゲームコード";
            _MANU_CODE_POS[0] = 20;
            _MANU_CODE_POS[1] = 120;
            _MANU_CODE_FontSize = 8;
            _SAVE_TIME = "アーカイブさせる期日";
            _SAVE_TIME_POS[0] = 20;
            _SAVE_TIME_POS[1] = 105;
            _SAVE_TIME_FontSize = 8;

            _FILE_MSG1 = "";
            _FILE_MSG2 = "";

            _OPTION = "オプション";
            _OPTION_POS[0] = 10;
            _OPTION_POS[1] = 4;
            _OPTION_FontSize = 8.5;
            _CHEAT = "チート";
            _CHEAT_POS[0] = 80;
            _CHEAT_POS[1] = 3;
            // The cheat labels use size 9, larger than the 8.5 used for the other option labels in
            // this layout.
            _CHEAT_FontSize = 9;
            _CHEAT_OPT_POS[0] = 36;
            _CHEAT_OPT_POS[1] = 103;
            _CHEAT_OPT_FontSize = 9;
            _DMA_READ = "DMA パターン";
            _DMA_READ_POS[0] = 0;
            _DMA_READ_POS[1] = 42;
            _DMA_READ_FontSize = 8.5;
            _SOFTRESET = "リセット";
            _SOFTRESET_POS[0] = 35;
            _SOFTRESET_POS[1] = 72;
            _SOFTRESET_FontSize = 8.5;
            _SOFTRSTDEF = "リセットデフォルト";
            _SOFTRSTDEF_POS[0] = 10;
            _SOFTRSTDEF_POS[1] = 41;
            _SOFTRSTDEF_FontSize = 8.5;
            _ON = "開く";
            _ON_ROM_OPT_POS[0] = 87;
            _ON_ROM_OPT_POS[1] = 43;
            _ON_SYS_OPT_POS[0] = 110;
            _ON_SYS_OPT_POS[1] = 43;
            _ON_FontSize = 8.5;
            _OFF = "閉じる";
            _OFF_ROM_OPT_POS[0] = 87;
            _OFF_ROM_OPT_POS[1] = 43;
            _OFF_SYS_OPT_POS[0] = 110;
            _OFF_SYS_OPT_POS[1] = 43;
            _OFF_FontSize = 8.5;
        }
    }    
}

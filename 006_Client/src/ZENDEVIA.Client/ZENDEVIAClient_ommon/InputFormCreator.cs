/*
 * Builds a modal Windows Forms dialog from a text template and returns the user's input as text.
 * createInputForm hands a template with at least two underscores to createComponentLibrary. That
 * method turns each template line into one row of labels and input controls, and stores the total
 * width and height in fields. createInputForm then sizes the form from those fields, adds OK and
 * Cancel buttons and shows it. After OK, createInputFormCustom walks the same control list in
 * order, pairs each control with the type string recorded when it was created, and joins the
 * values into one string with a line break per row. Cancel gives an empty string, and a template
 * with fewer than two underscores is returned unchanged without showing a form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FormLayoutBuilder
{
    /// <summary>
    /// Holds layout state shared by the steps of a form build. wightActual keeps the widest row
    /// seen by createComponentLibrary; it is only ever raised, never lowered. heightActual keeps
    /// the height below the last row. typeControlsFrm keeps one type string per top-level control,
    /// appended by createUniqueControl in the same order createComponentLibrary adds controls to
    /// its list, which lets createInputFormCustom pair them by index. createInputForm sets the form
    /// width to wightActual + 5, capped at the screen's working width minus 5, and raised to both
    /// buttons' widths plus 50 when narrower than them. It sets the height to heightActual plus one
    /// button height, capped at the working height minus 50.
    /// </summary>
    class LayoutBuilder
    {
        // -- ШИРИНА РАБОЧЕЙ ОБЛАСТИ ФОРМЫ
        private int wightActual = 0;

        // -- ВЫСОТА РАБОЧЕЙ ОБЛАСТИ ФОРМЫ
        private int heightActual = 0;

        // -- СПИСОК ТИПОВ ДОБАВЛЕННЫХ ЭЛЕМЕНТОВ УПРАВЛЕНИЯ
        private List<string> typeControlsFrm = new List<string>();

        // -- ПОЛУЧЕНИЕ СТРОКИ КОНТЕКСТА
        private string getStringContext(int f)
        {
            // --
            string s = "";
            // --
            for (int i = 0; i < f; i++)
            {
                // --
                s = s + "m";
            }
            // --
            return s;
        }

        // -- СОЗДАНИЕ УНИКАЛЬНОГО ЭЛЕМЕНТА УПРАВЛЕНИЯ
        private Control createUniqueControl(string f, string s, int x, int y, params Object[] list)
        {
            // --
            Control controlCreated = null;
            // --
            switch (f)
            {
                // Throughout createUniqueControl, x is used as the top coordinate and y as the
                // left one, because Point takes (left, top); callers pass the row position as x
                // and the column position as y. A label sits 2 pixels lower than the other
                // controls of its row. AutoSize makes its Width the measured text width, which the
                // caller adds to the running column position.
                case "label":
                    // --
                    Label labelControl = new Label();
                    // --
                    labelControl.AutoSize = true;
                    // --
                    labelControl.TextAlign = ContentAlignment.MiddleLeft;
                    // --
                    labelControl.Text = s;
                    // --
                    labelControl.Location = new Point(y, x + 2);
                    // --
                    typeControlsFrm.Add("label");
                    // --
                    controlCreated = labelControl;
                    // --
                    break;
                // The caller makes a textbox only for field contents of one to three characters
                // that parse as an int and print back identically, so _7_ and _120_ qualify while
                // _007_ and _1000_ do not. Here s is that digit string and list[0] the same number
                // as an int: s sets MaxLength, and list[0] sets the width, measured as that many
                // 'm' characters in the textbox font. So _10_ accepts 10 characters and is as wide
                // as ten m's; its Text starts empty.
                case "textbox":
                    // --
                    TextBox textBoxControl = new TextBox();
                    // --
                    textBoxControl.MaxLength = Convert.ToInt32(s);
                    // --
                    textBoxControl.Location = new Point(y, x);
                    // --
                    Size fullSize = TextRenderer.MeasureText(this.getStringContext(Convert.ToInt32(list[0])), textBoxControl.Font);
                    // --
                    textBoxControl.Width = fullSize.Width;
                    // --
                    typeControlsFrm.Add("textbox");
                    // --
                    controlCreated = textBoxControl;
                    // --
                    break;
                // A field becomes a checkbox when it is not a textbox and has no semicolon, and
                // its caption, not a true/false value, is what the result receives when it is
                // checked. Contents of one to three characters that fail to parse as an int get
                // two spaces appended per failed attempt until longer than three. So _ok_ gives
                // the caption "ok" plus two spaces and _a_ gives "a" plus four, and those spaces
                // reach the output.
                case "checkbox":
                    // --
                    CheckBox checkBoxControl = new CheckBox();
                    // --
                    checkBoxControl.AutoSize = true;
                    // --
                    checkBoxControl.Text = s;
                    // --
                    checkBoxControl.Location = new Point(y, x);
                    // --
                    typeControlsFrm.Add("checkbox");
                    // --
                    controlCreated = checkBoxControl;
                    // --
                    break;
                // Three or more semicolons in a field make a combobox, with empty entries dropped.
                // s is ignored here, and the caller's string array is used directly as the params
                // array, so _a;b;c;d_ gives the four items a, b, c and d.
                case "combobox":
                    // --
                    ComboBox comboBoxControl = new ComboBox();
                    // --
                    for (int i = 0; i < list.Length; i++)
                    {
                        // --
                        comboBoxControl.Items.Add(list[i]);
                    }
                    // --
                    comboBoxControl.Location = new Point(y, x);
                    // --
                    controlCreated = comboBoxControl;
                    // --
                    typeControlsFrm.Add("combobox");
                    // --
                    break;
                // Radio buttons exist only as children of a group box, so this case adds nothing
                // to typeControlsFrm; an entry here would shift every later index out of line with
                // the caller's list. x is the option's index times 20, so the third option (k = 2)
                // sits at left 5, top 50 inside the group.
                case "radiobutton":
                    // --
                    RadioButton radioButtonControl = new RadioButton();
                    // --
                    radioButtonControl.Text = s;
                    // --
                    radioButtonControl.AutoSize = true;
                    // --
                    radioButtonControl.Location = new Point(y + 5, x + 10);
                    // --
                    controlCreated = radioButtonControl;
                    // --
                    break;
                // One or two semicolons in a field make a radio group, with empty entries dropped.
                // The caller replaces this box's width with the widest option's width and its
                // height with 20 per option, so _Yes;No_ gives a group 40 pixels high. The next
                // template row then moves down by the tallest group's height on the current row
                // instead of the usual 30.
                case "groupbox":
                    // --
                    GroupBox groupboxControl = new GroupBox();
                    // --
                    groupboxControl.AutoSize = true;
                    // --
                    groupboxControl.Location = new Point(y, x);
                    // --
                    groupboxControl.Width = groupboxControl.Width - 20;
                    // --
                    typeControlsFrm.Add("groupbox");
                    // --
                    controlCreated = groupboxControl;
                    // --
                    break;
            }
            // --
            return controlCreated;
        }

        /// <summary>
        /// Метод получает колличество вхождений символа в строку.
        /// </summary>
        /// <param name="f">Строка, в которой ведётся поиск вхождений заданного символа. Парамерт является обязательным.</param>
        /// <param name="s">Подстрока, вхождения которой необходимо найти в строке. Параметр является обязательным.</param>
        /// <returns>Метод возвращает колличество вхождений заданного символа в целый тип.</returns>
        private int getStringCountOfChar(String f, String s)
        {
            // --
            int count = 0;
            // --
            int indexSearch = 0;
            // --
            while (indexSearch >= 0)
            {
                // --
                indexSearch = f.IndexOf(s, indexSearch);
                // --
                if (indexSearch > -1)
                {
                    // --
                    count++;
                    // --
                    indexSearch = indexSearch + 1;
                }
            }
            // --
            return count;
        }

        /// <summary>
        /// Parses the template character by character, one CR LF-separated line at a time, into a
        /// flat list of positioned controls. Underscores alternate between opening and closing a
        /// field: text outside a field becomes a label, and text inside one becomes a textbox,
        /// checkbox, radio group or combobox. Each row starts at left 5 and adds each control's
        /// width; rows start at top 5, 30 pixels apart. Two lines without groups leave the position
        /// at 65, so heightActual is 100. The open/closed state is not reset at line ends, so a
        /// field left open carries into the next line.
        /// </summary>
        private List<Control> createComponentLibrary(string f)
        {
            // --
            List<Control> controlList = new List<Control>();
            // --
            string inputData = "";
            // --
            bool isType = false;
            // --
            int startStrStH = 5;
            // --
            int startStrStW = 5;
            // --
            int indexName = 0;
            // --
            int maxHeightForGroup = 0;
            // --
            // Группа
            GroupBox groupCreated = null;
            // Создаваемый элемент
            Control controlCreated = null;
            // --
            foreach (String st in f.Split(new string[] { "\r\n" }, StringSplitOptions.None))
            {
                // --
                char[] arr_1 = new char[st.Length];
                // --
                arr_1 = st.ToArray();
                // --
                for (int i = 0; i < arr_1.Length; i++)
                {
                    // --
                    if (arr_1[i].ToString() == "_")
                    {
                        // --
                        if (isType == true)
                        {
                            // --
                            bool isTextBox = false;
                            // --
                            while (inputData.Length > 0 && inputData.Length < 4)
                            {
                                // --
                                try
                                {
                                    // --
                                    indexName = Convert.ToInt32(inputData);
                                    // --
                                    if (inputData == indexName.ToString())
                                    {
                                        // --
                                        controlCreated = createUniqueControl("textbox", inputData, startStrStH, startStrStW, indexName);
                                        // --
                                        controlList.Add(controlCreated);
                                        // --
                                        startStrStW = startStrStW + controlCreated.Width;
                                        // --
                                        isTextBox = true;
                                    }
                                }
                                catch (Exception)
                                {
                                    // --
                                    inputData = inputData + "  ";
                                    // --
                                    continue;
                                }
                                // --
                                break;
                            }
                            // --
                            if (!isTextBox)
                            {
                                // --
                                if (inputData.IndexOf(";") < 0)
                                {
                                    // --
                                    controlCreated = createUniqueControl("checkbox", inputData, startStrStH, startStrStW);
                                    // --
                                    controlList.Add(controlCreated);
                                    // --
                                    startStrStW = startStrStW + controlCreated.Width;
                                }
                                // --
                                else if (this.getStringCountOfChar(inputData, ";") < 3)
                                {
                                    // --
                                    String[] values = inputData.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                                    // --
                                    groupCreated = new GroupBox();
                                    // --
                                    int maxWidth = 0;
                                    // --
                                    groupCreated = (GroupBox)createUniqueControl("groupbox", inputData, startStrStH, startStrStW);
                                    // --
                                    for (int k = 0; k < values.Length; k++)
                                    {
                                        // --
                                        controlCreated = createUniqueControl("radiobutton", values[k], k * 20, 0);
                                        // --
                                        groupCreated.Controls.Add(controlCreated);
                                        // --
                                        if (maxWidth < controlCreated.Size.Width)
                                        {
                                            // --
                                            maxWidth = controlCreated.Size.Width;
                                        }
                                    }
                                    // --
                                    groupCreated.Width = maxWidth;
                                    // --
                                    groupCreated.Height = values.Length * 20;
                                    // --
                                    controlList.Add(groupCreated);
                                    // --
                                    startStrStW = startStrStW + groupCreated.Width;
                                    // --
                                    if(maxHeightForGroup < groupCreated.Height)
                                    {
                                        // --
                                        maxHeightForGroup = groupCreated.Height;
                                    }
                                }
                                // --
                                else
                                {
                                    // --
                                    String[] values = inputData.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                                    // --
                                    controlCreated = createUniqueControl("combobox", inputData, startStrStH, startStrStW, values);
                                    // --
                                    controlList.Add(controlCreated);
                                    // --
                                    startStrStW = startStrStW + controlCreated.Width;
                                }
                            }
                            // --
                            inputData = "";
                            // --
                            isType = false;
                        }
                        // --
                        else
                        {
                            // --
                            if (inputData.Length > 0)
                            {
                                // --
                                controlCreated = createUniqueControl("label", inputData, startStrStH, startStrStW);
                                // --
                                controlList.Add(controlCreated);
                                // --
                                startStrStW = startStrStW + controlCreated.Width;
                            }
                            // --
                            inputData = "";
                            // --
                            isType = true;
                        }
                    }
                    else
                    {
                        // --
                        inputData = inputData + arr_1[i];
                    }
                }
                // --
                if (inputData.Length > 0)
                {
                    // --
                    controlCreated = createUniqueControl("label", inputData, startStrStH, startStrStW);
                    // --
                    controlList.Add(controlCreated);
                    // --
                    startStrStW = startStrStW + controlCreated.Width;
                    // --
                    inputData = "";
                }
                // --
                if (wightActual < startStrStW)
                {
                    // --
                    wightActual = startStrStW;
                }
                // --
                if(groupCreated != null)
                {
                    // --
                    startStrStH = startStrStH + maxHeightForGroup - 30;
                    // --
                    groupCreated = null;
                    // --
                    maxHeightForGroup = 0;
                }
                // --
                startStrStW = 5;
                // --
                startStrStH = startStrStH + 30;
            }
            // --
            heightActual = startStrStH + 35;
            // --
            return controlList;
        }

        /// <summary>
        /// Rebuilds text from the dialog's controls in creation order, reading typeControlsFrm from
        /// index 0 alongside the list. A new output line starts when a control's top is more than
        /// 20 pixels below the top that began the current line. Rows are at least 20 apart and
        /// labels sit only 2 lower, so each row maps to one line, and an empty template line
        /// between rows still yields a single break. Values are joined with no separator: "Name
        /// _20_" with Ann typed gives "Name Ann".
        /// </summary>
        private string createInputFormCustom(List<Control> controls)
        {
            // --
            string outputString = "";
            // --
            int indexCollection = 0;
            // --
            int loc = 0;
            // --
            loc = controls[0].Top;
            // --
            foreach (Control c in controls)
            {
                // --
                if (c.Top > loc + 20)
                {
                    // --
                    outputString = outputString + "\r\n";
                    // --
                    loc = c.Top;
                }
                // --
                switch (typeControlsFrm[indexCollection])
                {
                    // Labels are copied as they are, so the template's fixed text surrounds the
                    // entered values in the result.
                    case "label":
                        // --
                        outputString = outputString + c.Text;
                        break;
                    // A textbox adds whatever the user typed, at most MaxLength characters; an
                    // empty box adds nothing.
                    case "textbox":
                        // --
                        if (c.Text.ToString().Length > 0)
                        {
                            // --
                            outputString = outputString + c.Text.ToString();
                        }
                        break;
                    // A checkbox adds its caption only when checked, so an unchecked option leaves
                    // nothing in the result.
                    case "checkbox":
                        // --
                        CheckBox chb = (CheckBox)c;
                        // --
                        if (chb.Checked)
                        {
                            // --
                            outputString = outputString + c.Text;
                        }
                        break;
                    // The combobox Text is the selected item or, in the default drop-down style,
                    // any text typed into it; empty adds nothing.
                    case "combobox":
                        // --
                        if (((ComboBox)c).Text.Length > 0)
                        {
                            // --
                            outputString = outputString + c.Text;
                        }
                        break;
                    // Every child of the group is a radio button added by createComponentLibrary,
                    // so the cast in the loop holds. Radio buttons in one container are mutually
                    // exclusive, so at most one option's text is added.
                    case "groupbox":
                        // --
                        GroupBox gb = (GroupBox)c;
                        // --
                        foreach (RadioButton rb in gb.Controls)
                        {
                            // --
                            if (rb.Checked)
                            {
                                // --
                                outputString = outputString + rb.Text;
                            }
                        }
                        break;
                }
                // --
                indexCollection++;
            }
            // --
            return outputString;
        }

        // -- СОЗДАНИЕ ФОРМЫ ДЛЯ ВВОДА ДАННЫХ
        public String createInputForm(String f, String s)
        {
            // --
            Form userForm = new System.Windows.Forms.Form();
            // --
            if (this.getStringCountOfChar(s, "_") > 1)
            {
                // --
                List<Control> controlList = createComponentLibrary(s);
                // --
                Button okButton = new Button();
                // --
                Button stopButton = new Button();
                // --
                userForm.AutoSize = true;
                // --
                if (wightActual + 5 > Screen.PrimaryScreen.WorkingArea.Width)
                {
                    // --
                    userForm.Width = Screen.PrimaryScreen.WorkingArea.Width - 5;
                }
                // --
                else
                {
                    // --
                    if (wightActual + 5 < okButton.Width + stopButton.Width)
                    {
                        // --
                        userForm.Width = okButton.Width + stopButton.Width + 50;
                    }
                    // --
                    else
                    {
                        // --
                        userForm.Width = wightActual + 5;
                    }
                }
                // --
                if (heightActual + okButton.Height > Screen.PrimaryScreen.WorkingArea.Height)
                {
                    // --
                    userForm.Height = Screen.PrimaryScreen.WorkingArea.Height - 50;
                }
                // --
                else
                {
                    // --
                    userForm.Height = heightActual + okButton.Height;
                }
                // --
                userForm.Text = f;
                // --
                okButton.Text = "ОК";
                // --
                okButton.Location = new Point(userForm.Width - (int)(okButton.Width * 2.4), heightActual - (int)(okButton.Height * 1.4));
                // --
                okButton.DialogResult = DialogResult.OK;
                // --
                userForm.Controls.Add(okButton);
                // --
                stopButton.Text = "Отмена";
                // --
                stopButton.Location = new Point(userForm.Width - (int)(okButton.Width * 1.4), heightActual - (int)(okButton.Height * 1.4));
                // --
                stopButton.DialogResult = DialogResult.Cancel;
                // --
                userForm.Controls.Add(stopButton);
                // --
                foreach (Control c in controlList)
                {
                    // -- ДОБАВЛЕНИЕ ЭЛЕМЕНТА УПРАВЛЕНИЯ В ФОРМУ
                    userForm.Controls.Add(c);
                }
                // --
                userForm.AcceptButton = okButton;
                // --
                userForm.CancelButton = stopButton;
                // --
                if (userForm.ShowDialog() == DialogResult.OK)
                {
                    // --
                    return createInputFormCustom(controlList);
                }
                // --
                else return "";
                // --
            }
            // --
            else
            {
                // --
                return s;
            }
        }
    }
}

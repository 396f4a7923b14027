using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace XMLMerge
{
    /// <summary>
    /// Класс формы обьединения файлов.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// признак перезагрузки progressBar.
        /// </summary>
        private bool over = false;

        /// <summary>
        /// Конструктор MainForm.
        /// </summary>
        public MainForm()
        {
            // The progress bar is created inside InitializeComponent, so its settings can only be
            // applied afterwards.
            InitializeComponent();

            // Устанавливаем данные и значение по умолчанию.
            progressBar.Minimum = 0;
            // These defaults match the default arguments of ProgressBarSetSettings.
            progressBar.Maximum = 100;
            progressBar.Value = 0;
            progressBar.Step = 1;
        }

        /// <summary>
        /// Описываем delegate для обработки нажатия кнопки "Перенести".
        /// </summary>
        public delegate void MergeButtonClick();
        /// <summary>
        /// Событие нажатия кнопки "Перенести".
        /// </summary>
        public event MergeButtonClick onMergeButtonClick;

        /// <summary>
        /// Обработчик нажатия кнопки "Перенести".
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mergeButton_Click(object sender, EventArgs e)
        {
            // Отключаем кнопки.
            mergeButton.Enabled = false;
            // Both buttons stay disabled while the merge runs synchronously in the handler.
            exitButton.Enabled = false;

            // Проверяем, есть ли методы для обработки события.
            if (onMergeButtonClick != null)
                onMergeButtonClick();
            else
                MessageBox.Show("Ошибка обьединения");

            // Включаем кнопки.
            exitButton.Enabled = true;
            // Once the merge has run, the exit button changes its caption from "Отмена" to
            // "Выход". The merge button is hidden, so a second merge cannot be started.
            exitButton.Text = "Выход";
            mergeButton.Visible = false;
        }

        /// <summary>
        /// Метод добавления строки в таблицу.
        /// </summary>
        /// <param name="name">имя узла.</param>
        public void AddNode(string name)
        {
            // The first cell holds the block name and the second is the checkbox, which starts
            // checked.
            MergeGrid.Rows.Add(name, true);
        }

        /// <summary>
        /// Метод перехода на следующий шаг.
        /// </summary>
        public void ProgressPerformStep()
        {
            // Если переполунение и прожессбар в конце, то сбрасываем его к началу.
            if (over && progressBar.Value >= progressBar.Maximum)
                progressBar.Value = progressBar.Minimum;
            // Выполнение следующего шага.
            progressBar.PerformStep();
        }

        /// <summary>
        /// Метод установки данных в статус.
        /// </summary>
        /// <param name="status">строка статуса.</param>
        public void SetStatus(string status)
        {
            stateLabel.Text = status;
        }

        /// <summary>
        /// Метод установки настроек прогрессбара.
        /// </summary>
        /// <param name="max">максимальное значение.</param>
        /// <param name="overload">признак обработки переполнения.</param>
        /// <param name="step">шаг хода.</param>
        /// <param name="min">минимальное значение.</param>
        /// <param name="val">текущее значение прогрессбара.</param>
        public void ProgressBarSetSettings(int max = 100, bool overload = false, int step = 1, int min = 0, int val = 0)
        {
            // The range is set before Value, because ProgressBar rejects a Value outside
            // Minimum..Maximum. A maximum of 0 with value 0 is still valid for an empty list.
            progressBar.Minimum = min;
            progressBar.Maximum = max;
            progressBar.Value = val;
            progressBar.Step = step;
            // When over is true, ProgressPerformStep wraps the bar back to Minimum instead of
            // stopping at Maximum.
            over = overload;
        }

        /// <summary>
        /// Метод установки данных в строковый статус.
        /// </summary>
        /// <param name="str">текущая строка статуса.</param>
        public void SetStateString(string str)
        {
            // Устанавливаем строку статуса.
            stateLabel.Text = str;
        }

        /// <summary>
        /// Метод очистки строки состояния.
        /// </summary>
        public void ClearStateString()
        {
            // Очищаем строку статуса.
            stateLabel.ResetText();
        }

        /// <summary>
        /// Метод закрытия окна при нажатии кнопки "Отмена".
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void notMergeButton_Click(object sender, EventArgs e)
        {
            // Закрываем программу.
            Close();
        }

        /// <summary>
        /// Метод закрытия окна при нажатии кнопки "Выход".
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exitButton_Click(object sender, EventArgs e)
        {
            // Закрываем программу.
            Close();
        }

        /// <summary>
        /// Метод получения обьединенного списка.
        /// </summary>
        /// <returns>обьединеный список.</returns>
        public List<MergeContainer> GetMergeList()
        {
            // Пустой список.
            List<MergeContainer> merge = new List<MergeContainer>();
            // Заполняем список.
            try
            {
                // AllowUserToAddRows is false, so the grid has no blank new row. Each row's
                // checkbox cell must hold a bool, or the cast fails and the generic exception
                // below is thrown.
                foreach (DataGridViewRow itm in MergeGrid.Rows)
                    merge.Add(new MergeContainer((string)itm.Cells[0].Value, (bool)itm.Cells[1].Value));
            }
            catch
            {
                throw new Exception("Ошибка построение списка");
            }
            // Возвращение списка.
            return merge;
        }

        /// <summary>
        /// Метод закрытия окна.
        /// </summary>
        public void CloseAndExit()
        {
            // Закрываем форму.
            Close();
            // Закрываем программу.
            System.Environment.Exit(0);
        }

        // Страндартное поля подключения методов обработки событий.
        private void MainForm_Load(object sender, EventArgs e)
        {
        }
    }
}

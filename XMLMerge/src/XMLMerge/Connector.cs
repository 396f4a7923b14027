namespace XMLMerge
{
    /// <summary>
    /// Класс для связи основной формы и выполнения логики.
    /// </summary>
    public class Connector
    {
        /// <summary>
        /// основная форма.
        /// </summary>
        private MainForm form;
        /// <summary>
        /// выполнение логики.
        /// </summary>
        private LogicPerformance logic;

        /// <summary>
        /// Конструктор класса Connector.
        /// </summary>
        /// <param name="form">основная форма.</param>
        /// <param name="logic">выполнение логики.</param>
        public Connector(MainForm form, LogicPerformance logic)
        {
            // Сохраняем ссылку на основную форму.
            this.form = form;
            // Сохраняем ссылку на выполнение логики.
            this.logic = logic;
            // The form holds the connector, so the finalizer below cannot remove the handlers
            // while the form and the logic are still in use.
            form.Tag = this;

            // Подключаем обработчики событий.
            logic.onSendInfo += form.AddNode;
            // Each logic event is bound to one form method, and the form's merge button drives
            // MergeAndSave, so the form and the logic reach each other only through these
            // delegates.
            logic.onSetBarSettings += form.ProgressBarSetSettings;
            logic.onStep += form.ProgressPerformStep;
            logic.onSendStatus += form.SetStatus;
            logic.onGetContainer += form.GetMergeList;
            logic.onCloseProgram += form.CloseAndExit;
            form.onMergeButtonClick += logic.MergeAndSave;
        }

        /// <summary>
        /// Деструктор класса Connector.
        /// </summary>
        ~Connector()
        {
            // Отключаем обработчики событий при уничтожении объекта.
            logic.onSendInfo -= form.AddNode;
            // These removals mirror the subscriptions in the constructor one for one, so a new
            // event wired there needs its removal added here.
            logic.onSetBarSettings -= form.ProgressBarSetSettings;
            logic.onStep -= form.ProgressPerformStep;
            logic.onSendStatus -= form.SetStatus;
            logic.onGetContainer -= form.GetMergeList;
            logic.onCloseProgram -= form.CloseAndExit;
            form.onMergeButtonClick -= logic.MergeAndSave;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using System.Windows.Forms;

namespace XMLMerge
{
    /// <summary>
    /// Класс логики выполнения обьединения файлов.
    /// </summary>
    public class LogicPerformance
    {
        // Описываем делегат для отправки информации.
        public delegate void InfoSend(string str);
        // Делегат для отправки информации и выполнения последующего шага.
        public delegate void PerformStep();
        // Делегат для отправки информации и установки настроек.
        public delegate void SetProgressSettings(int max, bool overload, int step = 1, int min = 0, int val = 0);
        // Делегат для отправки информации и получения контейнера.
        public delegate List<MergeContainer> GetContainer();
        // Делегат для отправки информации и закрытия программы.
        public delegate void CloseProgram();

        // События для подключения обработчиков.
        public event InfoSend onSendInfo;
        /// <summary>
        /// Only onSendInfo is raised without a null check, so it must have a subscriber whenever
        /// MergedList is non-empty.
        /// </summary>
        public event InfoSend onSendStatus;
        public event PerformStep onStep;
        public event SetProgressSettings onSetBarSettings;
        public event GetContainer onGetContainer;
        public event CloseProgram onCloseProgram;

        // Пути к входным файлам.
        private List<string> inputPaths;
        // Список объединения файлов.
        private List<MergeComplex> complexes;

        // Список документов входных файлов.
        private List<XDocument> inputDocs;
        // Объединенный документ.
        private XDocument mergedDoc;

        /// <summary>
        /// Each key of outputFiles is a temporary file path and each value is its final save path.
        /// Being dictionary keys, the temporary paths are unique.
        /// </summary>
        public LogicPerformance(List<string> inputFiles, Dictionary<string,string> outputFiles)
        {
            // Инициализация пути к входным файла.
            inputPaths = inputFiles;
            // Инициализация списка входных документов.
            inputDocs = new List<XDocument>();
            // Инициализация списка объединения файлов.
            complexes = new List<MergeComplex>();
            //Заполнение списка объединения файлов.
            foreach (KeyValuePair<string, string> itm in outputFiles)
            {
                complexes.Add(new MergeComplex() { TempPath = itm.Key, SavePath = itm.Value });
            }
        }

        /// <summary>
        /// Основной метод объединения файлов.
        /// </summary>
        public  void Run()
        {
            // Загружаем XML документы из входных файлов.
            foreach (string pa in inputPaths)
            {
                // The first input file that fails to load ends the run, and the original exception
                // is replaced by a generic one.
                try
                {
                    inputDocs.Add(XDocument.Load(pa));
                }
                catch
                {
                    throw new Exception("Ошибка загрузки файлов");
                }
            }

            // Загружаем XML документы для изменения.
            foreach (MergeComplex complex in complexes)
            {
                try
                {
                    // Each complex gets its Document from its temporary file. The same generic
                    // message is used for these load failures.
                    complex.Load();
                }
                catch
                {
                    throw new Exception("Ошибка загрузки файлов");
                }
            }

            // Проверяем, подписан ли метод обработки статуса.
            if (onSendStatus != null)
                // Вызываем метод обработки статуса.
                onSendStatus("Поиск списка обьединяемых файлов");

            // Получаем список файлов.
            XDocument mergedInput = new XDocument(new XDeclaration("1.0", "utf-8", "no"), new XElement("SetList"));
            // This gathers the root children of every input document under one SetList root.
            // Elements that already have a parent are cloned on Add, so the input documents stay
            // unchanged.
            foreach (XDocument doc in inputDocs)
            {
                mergedInput.Root.Add(doc.Root.Elements());
            }
            
            // Цикл для обьединения файлов.
            foreach (MergeComplex param in complexes)
            {
                // Получаем список измененных настроек.
                try
                {
                    // Whether the format is old or new is judged once for all inputs, from the
                    // first element of the combined document.
                    param.MergedList = GetMergeList(mergedInput, param.Document, IsOldDocType(mergedInput));
                    if (param.MergedList.Count == 0)
                    {
                        // Save writes mergedDoc, so it must point at the unchanged document before
                        // Save runs.
                        mergedDoc = param.Document;
                        Save(param);
                        // A complex with nothing to merge is saved here, and this flag makes
                        // MergeAndSave skip it.
                        param.isComplete = true;
                    }
                }
                catch
                {
                    // Failures inside Save above also surface with this message.
                    throw new Exception("Ошибка в получении списка обьединения");
                }

                // Проверяем, подписан ли метод обработки статуса.
                if (onSendStatus != null)
                    // Вызываем метод обработки статуса.
                    onSendStatus("Поиск списка обьединяемых файлов успешно завешнен");

                // Проверяем, подписан ли метод установки настроек.
                if (onSetBarSettings != null)
                    // Вызываем метод установки настроек.
                    onSetBarSettings(param.MergedList.Count, false);

                // Проверяем, подписан ли метод обработки статуса.
                if (onSendStatus != null)
                    // Вызываем метод обработки статуса.
                    onSendStatus("Построение списка обьединяемых файлов");

                // One grid row and one progress step are produced per differing block, so the bar
                // maximum set above equals the row count.
                foreach (XElement elem in param.MergedList)
                {
                    // Вызываем метод обработки сообщения.
                    onSendInfo(elem.Attribute("Type").Value);
                    // Проверяем, подписан ли метод выполнения следующего шага.
                    if (onStep != null)
                        // Вызываем метод выполнения следующего шага.
                        onStep();
                }

                // Проверяем, подписан ли метод обработки статуса.
                if (onSendStatus != null)
                    // Вызываем метод обработки статуса.
                    onSendStatus("Построение списка обьединяемых файлов успешно выполнено");
            }
        }

        /// <summary>
        /// Метод создания списка объединения.
        /// </summary>
        /// <param name="input">входной файлов.</param>
        /// <param name="output">файл для объединяния.</param>
        /// <param name="old">признак сравнения.</param>
        /// <returns>список объединения.</returns>
        private List<XElement> GetMergeList(XDocument input, XDocument output, bool old)
        {
            // Both formats use an inner join on Type. Blocks that exist on only one side never
            // reach the list. Elements are compared by their serialized text, so any textual
            // difference counts, attribute order included.
            if(!old)
            {
                var list = from newItem in output.Root.Elements() join oldItem in input.Root.Elements() 
                on newItem.Attribute("Type").Value equals oldItem.Attribute("Type").Value 
                select new { newItem = newItem, oldItem = oldItem };
                // Выбираем измененные элементы.
                var ChList = from res in list where !String.Equals(res.newItem.ToString(), res.oldItem.ToString()) 
                select res.oldItem;
                // Преобразуем варианты к спискам.
                return ChList.ToList();
            }
            // Создание списка при старом типе документа.
            var list1 = from newItem in output.Root.Elements() join oldItem in input.Root.Elements() 
            on ToOldStandard(newItem.Attribute("Type").Value) equals oldItem.Attribute("Type").Value 
            select new { newItem = newItem, oldItem = ElementToNewStandard(oldItem, newItem.Attribute("Type").Value) };
            // Before the comparison, a copy of the old element gets the full new Type, so only the
            // rest of the block can differ. The combined input stays unchanged for the next target.
            var ChList1 = from res in list1 where !String.Equals(res.newItem.ToString(), res.oldItem.ToString()) select res.oldItem;
            return ChList1.ToList();
        }

        /// <summary>
        /// Метод преобразования пути к заданной форме.
        /// </summary>
        /// <param name="str">путь.</param>
        /// <returns>строка заданной формы.</returns>
        private string ToOldStandard(string str)
        {
            // This keeps the part after the last backslash: "A\B\C" becomes "C". A value with no
            // backslash is returned whole, because LastIndexOf gives -1.
            return str.Substring(str.LastIndexOf("\\") + 1);
        }

        /// <summary>
        /// Определение типа XML.
        /// </summary>
        /// <param name="doc">документ XML.</param>
        /// <returns>тип XML.</returns>
        private bool IsOldDocType(XDocument doc)
        {
            // Проверяем, есть ли элементы в корне.
            if (doc.Root.HasElements)
            {
                // Получаем первый элемент.
                XElement elem = doc.Root.Elements().ElementAt(0);
                // Only the first element is examined. An empty root also counts as the old format.
                if (elem.Attribute("Type").Value.Contains(@"\"))
                {
                    // Новый тип.
                    return false;
                }
            }
            // Старый тип.
            return true;
        }

        /// <summary>
        /// Метод преобразования элемента к новому типу.
        /// </summary>
        /// <param name="elem">элемент документа.</param>
        /// <param name="newStandardAttVal">новое значение атрибута.</param>
        /// <returns>элемент нового типа.</returns>
        private XElement ElementToNewStandard(XElement elem, string newStandardAttVal)
        {
            // Переименование атрибута в копии элемента.
            elem = new XElement(elem);
            elem.Attribute("Type").Value = newStandardAttVal;
            return elem;
        }

        /// <summary>
        /// Метод сохранения и обьединения файлов.
        /// </summary>
        public void MergeAndSave()
        {
            // Проверяем, подписан ли метод обработки статуса.
            if (onSendStatus != null)
                // Вызываем метод обработки статуса.
                onSendStatus("Обьединение файлов");
            // Инициалиализация документа.
            mergedDoc = new XDocument(new XDeclaration("1.0", "utf-8", "no"), new XElement("SetList"));

            // Проверяем, подписан ли метод получения контейнера.
            List<MergeContainer> containers = new List<MergeContainer>();
            if (onGetContainer != null)
                // Вызываем метод получения контейнера.
                containers = onGetContainer();

            // The flag records whether the current target element has already been added in its
            // merged form. It is reset for every element.
            bool added = false;
            foreach (MergeComplex complex in complexes)
            {
                // Проверка, выполнялось ли завершение обьединения ранее.
                if (complex.isComplete)
                    continue;
                // Чистим накопившийся объединенный документ.
                mergedDoc.Root.RemoveAll();
                // обьединение в цикле.
                try
                {
                    // The target document's element order is kept in the output.
                    foreach (XElement xe in complex.Document.Root.Elements())
                    {
                        added = false;
                        foreach (XElement item in complex.MergedList)
                        {
                            // A block whose grid row is unchecked keeps the new version.
                            if (String.Equals(xe.Attribute("Type").Value, item.Attribute("Type").Value)
                                && !containers.Exists(c => !c.Change && c.Name == item.Attribute("Type").Value))
                            {
                                // From the matching old block, only the Set children whose Type is
                                // "UserDefined" are carried over.
                                List<XElement> se = (from x in item.Element("SetList").Elements("Set") where String.Equals(x.Attribute("Type").Value, "UserDefined") select x).ToList<XElement>();
                                if (se.Count > 0)
                                {
                                    // xe is changed in place in the target Document. Its
                                    // SetList is replaced by the user-defined Sets.
                                    xe.Element("SetList").RemoveNodes();
                                    foreach (XElement inSet in se)
                                        xe.Element("SetList").Add(inSet);
                                    mergedDoc.Root.Add(xe);
                                    added = true;
                                }
                            }
                        }
                        // Elements with no differing counterpart, with an unchecked row, or with no
                        // user-defined Sets in that counterpart, are copied unchanged.
                        if (!added)
                            mergedDoc.Root.Add(xe);
                    }
                }
                catch
                {
                    throw new Exception("Ошибка в обьединении файлов");
                }
                // Сохранение обьединенного документа.
                Save(complex);

                // Проверка, подписан ли метод обработки статуса.
                if (onSendStatus != null)
                    // Вызываем метод обработки статуса.
                    onSendStatus("Обьединение файлов успешно завершено");
            }
        }

        /// <summary>
        /// Метод сохранения временного и обьединенного файлов.
        /// </summary>
        /// <param name="complex">обьект обработки.</param>
        public void Save(MergeComplex complex)
        {
            // Переименовываем временной файл добавлением даты и времени.
            string oldFile = complex.SavePath + "_" + System.DateTime.Now.ToString(@"yyyy-MM-dd\THH-mm-ss") + ".xml";
            // The backup name is SavePath + "_" + yyyy-MM-ddTHH-mm-ss + ".xml". The \T puts a
            // literal T between date and time, and hyphens stand in for colons, which Windows file
            // names do not allow.
            try
            {
                // File.Move throws when SavePath is missing or the backup name already exists. In
                // that case nothing has been written yet.
                File.Move(complex.SavePath, oldFile);
            }
            catch
            {
                throw new Exception("Ошибка переименования набора парамтеров. Новое имя: '" + oldFile + "'");
            }
            // Сохранение в заданный путь обьединенного файла.
            try
            {
                // If this save fails, the previous file is left only under the backup name, and
                // the temporary file still exists.
                mergedDoc.Save(complex.SavePath);
            }
            catch
            {
                throw new Exception("Ошибка сохранения набора парамтеров. Путь: '" + complex.SavePath + "'");
            }
            // Удаление временного файла.
            try
            {
                // The temporary file is removed only after the merged result has been saved.
                File.Delete(complex.TempPath);
            }
            catch
            {
                throw new Exception("Ошибка удаления набора парамтеров. Путь: '" + complex.TempPath + "'");
            }
        }
    }
}

using System.Collections.Generic;
using System.Xml.Linq;

/// <summary>
/// Класс описывающий одну пару файлов.
/// </summary>
public class MergeComplex
{
    /// <summary>
    /// содержимое файла.
    /// </summary>
    public XDocument Document { get; set; }
    /// <summary>
    /// путь до временного файла назначения.
    /// </summary>
    public string TempPath { get; set; }
    /// <summary>
    /// оконечный путь файла назначения.
    /// </summary>
    public string SavePath { get; set; }
    /// <summary>
    /// описание пары файлов.
    /// </summary>
    public List<XElement> MergedList { get; set; }

    /// <summary>
    /// Конструктор класса MergeComplex.
    /// </summary>
    public MergeComplex()
    {
        // Инициализация списка объектов.
        MergedList = new List<XElement>();
    }

    /// <summary>
    /// Флаг завершения обработки комплекса.
    /// </summary>
    public bool isComplete = false;

    /// <summary>
    /// Загрузка файла в XML документ.
    /// </summary>
    public void Load()
    {
        // Загрузка файла в XML документ.
        Document = XDocument.Load(TempPath);
    }

    /// <summary>
    /// Сохранение XML документа в файл.
    /// </summary>
    public void Save()
    {
        // Сохранение XML документа в файл.
        Document.Save(TempPath);
    }
}

namespace XMLMerge
{
    /// <summary>
    /// Класс описывающий контейнер объединения.
    /// </summary>
    public class MergeContainer
    {
        /// <summary>
        /// Имя группы.
        /// </summary>
        public string Name { get; private set; }
        /// <summary>
        /// Признак включения/исключения группы.
        /// </summary>
        public bool Change { get; private set; }
        /// <summary>
        /// Конструктор класса MergeContainer.
        /// </summary>
        /// <param name="name">имя</param>
        /// <param name="change">признак</param>
        public MergeContainer(string name, bool change)
        {
            // Both values are fixed at construction. The private setters keep a container
            // unchanged after it is built from a grid row.
            this.Name = name;
            this.Change = change;
        }
    }
}

using System.Collections.Generic;

namespace Assistant2
{
    class Notebook
    {
        /// <summary>
        /// Only the initial capacity; the list grows past ten as needed.
        /// </summary>
        private const int LIST_CAPACITY = 10;
        private List<TodoList> list;
        private string memo;

        public Notebook()
        {
            list = new List<TodoList>(LIST_CAPACITY);
        }

        public void AddTodoList(TodoList todoList)
        {
            list.Add(todoList);
        }

        /// <summary>
        /// イテレータ
        /// </summary>
        public IEnumerator<TodoList> GetEnumerator()
        {
            for (int i = 0; i < list.Count; i++)
            {
                yield return list[i];
            }
        }

        public int Count
        {
            get { return list.Count; }
        }

        public string Memo
        {
            get { return memo; }
            set { memo = value; }
        }
    }
}

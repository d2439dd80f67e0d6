namespace Assistant2
{
    /// <summary>
    /// 予定（チェックと予定の内容）を表すクラス
    /// </summary>
    class TodoList
    {
        /// <summary>
        /// TodoListの新しいインスタンスを初期化する
        /// </summary>
        /// <param name="check">チェック</param>
        /// <param name="plan">予定</param>
        public TodoList(bool check, string plan)
        {
            Check = check;
            Plan = plan;
        }

        /// <summary>
        /// チェック
        /// </summary>
        public bool Check { get; private set; }

        /// <summary>
        /// 予定
        /// </summary>
        public string Plan { get; private set; }
    }
}

/*
 * Holds at most one IOperation as a single-slot internal clipboard. PushOperation replaces
 * whatever was held, PopOperation hands the held operation back and empties the slot, and
 * Operation reads it without removing it. IsEmpty only checks for null, so pushing null also
 * leaves the clipboard empty.
 */
namespace VoiceWriting {
    internal class InternalClipboard {
        private IOperation m_operation;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InternalClipboard() {
            m_operation = null;
        }

        public bool IsEmpty {
            get { return m_operation == null; }
        }

        public IOperation Operation {
            get { return m_operation; }
        }

        /// <summary>
        /// 内部クリップボード上のIOperationインスタンスを初期化
        /// </summary>
        public void ClearOperation() {
            m_operation = null;
        }

        /// <summary>
        /// 内部クリップボード上にIOperationインスタンスを登録
        /// </summary>
        /// <param name="operation">登録したいIOperationのインスタンスを格納した変数</param>
        public void PushOperation( IOperation operation ) {
            m_operation = operation;
        }

        /// <summary>
        /// 内部クリップボード上にIOperationインスタンスを返します
        /// </summary>
        /// <returns>内部クリップボード上のIOperationインスタンス</returns>
        public IOperation PopOperation() {
            IOperation returnVal = m_operation;
            // Clearing before returning means a second PopOperation in a row returns null.
            m_operation = null;
            return returnVal;
        }
    }
}

namespace VoiceWriting
{
	//オペレーション
	public interface IOperation
	{
		/// <summary>
		/// Do and Undo return false when the operation could not be applied.
		/// </summary>
		bool Do();		//Doする
		bool Undo();	//Undoする
		IOperation Clone();	//それ自身をCloneする

	}//End of interface IOperation
}

using System;
using System.Collections.Generic;

namespace ValleVo
{
	public static class DO_Shuffle
	{
		private static readonly Random TheRandom = new Random();

		/// <summary>
		/// Puts the list in a random order, in place (Fisher-Yates).
		/// </summary>
		public static void ShuffleList<T>(List<T> TheList)
		{
			for (int Index = TheList.Count - 1; Index > 0; Index--)
			{
				int Other = TheRandom.Next(Index + 1);
				T Item = TheList[Index];
				TheList[Index] = TheList[Other];
				TheList[Other] = Item;
			}
		}
	}
}

/*
 * Carries a progress count and total, plus a Cancel flag that a handler can set.
 */
namespace GalvoNor.Drawing {
	using System;
	
	public class ProgressEventArgs : EventArgs {

		public int Progress { get; protected set; }
		public int Total { get; protected set; }
		public bool Cancel { get; set; }
		
		public ProgressEventArgs(int progress, int total) {
			// Only progress above total is rejected. Negative values pass.
			if (progress > total) {
				throw new ArgumentOutOfRangeException("progress");
			}
			Progress = progress;
			Total = total;
		}
		
		public int Percentage {
			get {
				if (this.Total == 0) {
					return 100;
				}
				// Integer division truncates: 3 of 8 gives 37. A zero total gives 100.
				return (100 * this.Progress) / this.Total;
			}
		}
	}
}

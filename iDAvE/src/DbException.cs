/*
 * Carries a DbValidation level and a message text together in an exception, so handlers can read
 * both.
 */
using System;

namespace iDAvE
{
	/// <summary>
	/// Custom exception class
	/// </summary>
	public class DbException: System.ApplicationException
	{
		private DbValidation dbValidation;
		private string message;
		public DbException(DbValidation dbv, string mesg)
		{
			this.dbValidation = dbv;
			this.message = mesg;
		}
		
		/// <summary>
		/// Overridden because the constructor never passes mesg to the base class, so this returns
		/// the stored text.
		/// </summary>
		public override string Message
		{
			get
			{
				return this.message;
			}
		}
		public DbValidation Validation
		{
			get
			{
				return this.dbValidation;
			}
		}
	}
}

/*
 * Typed DataSet with one table of selected files: an auto-numbered Nr column followed by seven
 * string columns. Rows are created as DateienRow, whose properties read and write those columns by
 * name.
 */
using System.Data;

namespace WelreVan.DAL
{
	/// <summary>
	/// Typisiertes DataSet mit der Tabelle "Dateien": eine Zeile je ausgewählter Datei.
	/// </summary>
	public class DataSetDateien : DataSet
	{
		private DateienDataTable tableDateien;

		public DataSetDateien()
		{
			this.DataSetName="DataSetDateien";
			this.tableDateien=new DateienDataTable();
			this.Tables.Add(this.tableDateien);
		}

		public DateienDataTable Dateien
		{
			get { return this.tableDateien; }
		}

		public class DateienDataTable : TypedTableBase<DateienRow>
		{
			public DateienDataTable()
			{
				this.TableName="Dateien";
				// Nr starts at 1 and rises by 1 per added row, so the first two rows get 1 and 2.
				DataColumn _Nr=this.Columns.Add("Nr", typeof(int));
				_Nr.AutoIncrement=true;
				_Nr.AutoIncrementSeed=1;
				_Nr.AutoIncrementStep=1;
				foreach(string _ColumnName in new string[] { "InputFileName", "OutputFileName", "KeyFileName", "Input", "Output", "Key", "Password" })
				{
					this.Columns.Add(_ColumnName, typeof(string));
				}
			}

			public DateienRow AddDateienRow(string InputFileName, string OutputFileName, string KeyFileName, string Input, string Output, string Key, string Password)
			{
				DateienRow _Row=(DateienRow)this.NewRow();
				// ItemArray order must match column order: Nr first, then the seven strings as
				// added in the constructor. The null for Nr lets the auto-increment counter fill
				// it.
				_Row.ItemArray=new object[] { null, InputFileName, OutputFileName, KeyFileName, Input, Output, Key, Password };
				this.Rows.Add(_Row);
				return _Row;
			}

			/// <summary>
			/// Makes NewRow return DateienRow instances; the cast in AddDateienRow relies on this.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new DateienRow(builder);
			}
		}

		public class DateienRow : DataRow
		{
			internal DateienRow(DataRowBuilder rb) : base(rb)
			{
			}

			public string InputFileName
			{
				// The cast expects a string; a column still holding DBNull throws
				// InvalidCastException here.
				get { return (string)this["InputFileName"]; }
				set { this["InputFileName"]=value; }
			}

			public string OutputFileName
			{
				get { return (string)this["OutputFileName"]; }
				set { this["OutputFileName"]=value; }
			}

			public string KeyFileName
			{
				get { return (string)this["KeyFileName"]; }
				set { this["KeyFileName"]=value; }
			}

			public string Output
			{
				get { return (string)this["Output"]; }
				set { this["Output"]=value; }
			}

			public string Key
			{
				get { return (string)this["Key"]; }
				set { this["Key"]=value; }
			}

			public string Password
			{
				get { return (string)this["Password"]; }
				set { this["Password"]=value; }
			}
		}
	}
}

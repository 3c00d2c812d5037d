// Class created to store search information

namespace GalvoZa.PatientReg{
        public enum SearchContentEnum{
        	AnyPartOfField,
			WholeField,
			StartOfField
		}

		public enum SearchDirectionEnum{
			Down,
			Up,
			All
		}

public class clsSearchInfo{
  public string strSearchString;
	public string strLookIn;
	public bool bMatchCase = false;
	public SearchContentEnum searchContent;
	public SearchDirectionEnum searchDirection;

				/// <summary>
				/// Defaults give a case-insensitive search for the text anywhere in a field, across
				/// all rows and all columns.
				/// </summary>
				public clsSearchInfo(){
			//Class initialized with default values
			searchContent = SearchContentEnum.AnyPartOfField;
			//Blank means to search all
			strLookIn = "";
			// This repeats the field initializer, so the default stays false even if the
			// initializer changes.
			bMatchCase = false;
			searchDirection = SearchDirectionEnum.All;
			strSearchString = "";
		}
}
}

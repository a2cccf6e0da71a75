/*
 * Wraps an IBApi.FamilyCode so COM clients can read an account id and its family code string
 * through IFamilyCode. The private properties return null when nothing is wrapped, and the
 * explicit interface members forward to them. The two explicit operators convert to and from the
 * IBApi type via ConvertTo and ConvertFrom.
 */
using System;
using System.Runtime.InteropServices;

namespace TWSLib
{
	[Guid("F673F421-EA5C-43AD-AE16-42520529B986")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IFamilyCode
	{
		string accountID { get; }
		string familyCodeStr { get; }
	}

	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public class ComFamilyCode : ComWrapper<IBApi.FamilyCode>, IFamilyCode
	{
		string AccountID
		{
			get => data == null ? null : data.AccountID;
			set
			{
				if (data != null)
				{
					data.AccountID = value;
				}
			}
		}

		string FamilyCodeStr
		{
			get => data == null ? null : data.FamilyCodeStr;
			set
			{
				if (data != null)
				{
					data.FamilyCodeStr = value;
				}
			}
		}

		string IFamilyCode.accountID => AccountID;
		string IFamilyCode.familyCodeStr => FamilyCodeStr;

		public static explicit operator IBApi.FamilyCode(ComFamilyCode cfc)
		{
			return cfc.ConvertTo();
		}

		public static explicit operator ComFamilyCode(IBApi.FamilyCode fc)
		{
			return new ComFamilyCode().ConvertFrom(fc) as ComFamilyCode;
		}
	}
}

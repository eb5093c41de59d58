/*
 * Event arguments carrying an account name and whether the account is selected; both are set only
 * through the constructor.
 */
using System;

namespace Dralelin.AccountBusinessModel
{
	public class AccountEventArgs : EventArgs
    {
        public AccountEventArgs(String aName, Boolean aSelected)
        {
            this.AccountName = aName;
            this.IsAccountSelected = aSelected;
        }

        public String AccountName { get; private set; }
        public Boolean IsAccountSelected { get; private set; }
	}
}

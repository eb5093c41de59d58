/*
 * Declares the handler signature for account events: a sender plus AccountEventArgs.
 */
using System;

namespace Dralelin.AccountBusinessModel
{
    public delegate void AccountEventHandler(Object sender, AccountEventArgs e);
}

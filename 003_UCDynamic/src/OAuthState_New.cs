/*
 * Holds the current OAuth token and raises PropertyChanged so bindings can follow sign-in state,
 * which is derived from the token's expiry.
 */
using System;
using System.ComponentModel;

namespace UC_Dynamic
{
    public class OAuthState_New : INotifyPropertyChanged
    {
        private OAuthToken_New _token;

        public event PropertyChangedEventHandler PropertyChanged;

        public OAuthToken_New Token
        {
            get { return _token; }
            set
            {
                // Assigning the current value returns early and raises nothing.
                if (_token == value)
                    return;
                _token = value;
                // IsSigned and IsNotSigned have no setters of their own and depend on Token, so
                // all three are announced here.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Token"));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsSigned"));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsNotSigned"));
            }
        }

        public bool IsSigned
        {
            // Compared against local time, so when the token expires IsSigned flips with no
            // PropertyChanged; bindings only notice on the next Token assignment.
            get { return Token != null && Token.ExpirationDate > DateTime.Now; }
        }

        public bool IsNotSigned
        {
            get { return !IsSigned; }
        }
    }
}

// Stand-in for the registration web service's client (the web-reference proxy `pgxwsdl` that the
// add-in's activation calls, and the *CompletedEventArgs types its async delegates in
// com/quaroro/www/AboutBoxRegister.cs name). The service can't be reached from here, so this
// stand-in always refuses an activation and never touches the network. It is compiled into the
// add-in (AutoMate.csproj), beside the delegates it completes.
using System;
using System.ComponentModel;

namespace AutoMate.com.quaroro.www
{
    /// <summary>The registration service's client: every activation is refused.</summary>
    public class pgxwsdl
    {
        /// <summary>
        /// Activates a key for this machine. The service answers "PASS" to an activation it
        /// accepts; this stand-in refuses every key.
        /// </summary>
        public string register_ex2(string key, string productcode, string volume, string cpu, string mac)
        {
            return "FAIL";
        }
    }

    public class get_license_productidCompletedEventArgs : AsyncCompletedEventArgs
    {
        public get_license_productidCompletedEventArgs(Exception error, bool cancelled, object userState) : base(error, cancelled, userState) { }
    }

    public class get_user_countCompletedEventArgs : AsyncCompletedEventArgs
    {
        public get_user_countCompletedEventArgs(Exception error, bool cancelled, object userState) : base(error, cancelled, userState) { }
    }

    public class helloCompletedEventArgs : AsyncCompletedEventArgs
    {
        public helloCompletedEventArgs(Exception error, bool cancelled, object userState) : base(error, cancelled, userState) { }
    }

    public class registerCompletedEventArgs : AsyncCompletedEventArgs
    {
        public registerCompletedEventArgs(Exception error, bool cancelled, object userState) : base(error, cancelled, userState) { }
    }

    public class register_checkCompletedEventArgs : AsyncCompletedEventArgs
    {
        public register_checkCompletedEventArgs(Exception error, bool cancelled, object userState) : base(error, cancelled, userState) { }
    }

    public class register_ex2CompletedEventArgs : AsyncCompletedEventArgs
    {
        public register_ex2CompletedEventArgs(Exception error, bool cancelled, object userState) : base(error, cancelled, userState) { }
    }

    public class register_exCompletedEventArgs : AsyncCompletedEventArgs
    {
        public register_exCompletedEventArgs(Exception error, bool cancelled, object userState) : base(error, cancelled, userState) { }
    }

    public class revokeCompletedEventArgs : AsyncCompletedEventArgs
    {
        public revokeCompletedEventArgs(Exception error, bool cancelled, object userState) : base(error, cancelled, userState) { }
    }

    public class revoke_v2CompletedEventArgs : AsyncCompletedEventArgs
    {
        public revoke_v2CompletedEventArgs(Exception error, bool cancelled, object userState) : base(error, cancelled, userState) { }
    }
}

// The same delegates are declared for the service's other address; only their argument types are needed.
namespace AutoMate.com.quarorosoftware.www
{
    public class get_license_productidCompletedEventArgs : AsyncCompletedEventArgs
    {
        public get_license_productidCompletedEventArgs(Exception error, bool cancelled, object userState) : base(error, cancelled, userState) { }
    }

    public class get_user_countCompletedEventArgs : AsyncCompletedEventArgs
    {
        public get_user_countCompletedEventArgs(Exception error, bool cancelled, object userState) : base(error, cancelled, userState) { }
    }

    public class helloCompletedEventArgs : AsyncCompletedEventArgs
    {
        public helloCompletedEventArgs(Exception error, bool cancelled, object userState) : base(error, cancelled, userState) { }
    }

    public class registerCompletedEventArgs : AsyncCompletedEventArgs
    {
        public registerCompletedEventArgs(Exception error, bool cancelled, object userState) : base(error, cancelled, userState) { }
    }

    public class register_checkCompletedEventArgs : AsyncCompletedEventArgs
    {
        public register_checkCompletedEventArgs(Exception error, bool cancelled, object userState) : base(error, cancelled, userState) { }
    }

    public class register_ex2CompletedEventArgs : AsyncCompletedEventArgs
    {
        public register_ex2CompletedEventArgs(Exception error, bool cancelled, object userState) : base(error, cancelled, userState) { }
    }

    public class register_exCompletedEventArgs : AsyncCompletedEventArgs
    {
        public register_exCompletedEventArgs(Exception error, bool cancelled, object userState) : base(error, cancelled, userState) { }
    }

    public class revokeCompletedEventArgs : AsyncCompletedEventArgs
    {
        public revokeCompletedEventArgs(Exception error, bool cancelled, object userState) : base(error, cancelled, userState) { }
    }

    public class revoke_v2CompletedEventArgs : AsyncCompletedEventArgs
    {
        public revoke_v2CompletedEventArgs(Exception error, bool cancelled, object userState) : base(error, cancelled, userState) { }
    }
}

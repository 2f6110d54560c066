namespace AutoMate.com.quaroro.www {
		[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.3761.0")]
		public delegate void get_license_productidCompletedEventHandler(object sender, get_license_productidCompletedEventArgs e);
		[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.3761.0")]
		public delegate void get_user_countCompletedEventHandler(object sender, get_user_countCompletedEventArgs e);
		[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.3761.0")]
		public delegate void helloCompletedEventHandler(object sender, helloCompletedEventArgs e);
		[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.3761.0")]
		public delegate void registerCompletedEventHandler(object sender, registerCompletedEventArgs e);
		[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.3761.0")]
		public delegate void register_checkCompletedEventHandler(object sender, register_checkCompletedEventArgs e);
		[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.3761.0")]
		public delegate void register_ex2CompletedEventHandler(object sender, register_ex2CompletedEventArgs e);
		[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.3761.0")]
		public delegate void register_exCompletedEventHandler(object sender, register_exCompletedEventArgs e);
		[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.3761.0")]
		public delegate void revokeCompletedEventHandler(object sender, revokeCompletedEventArgs e);
		[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.3761.0")]
		public delegate void revoke_v2CompletedEventHandler(object sender, revoke_v2CompletedEventArgs e);
}

namespace AutoMate.com.quarorosoftware.www {
		[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.9037.0")]
		public delegate void get_license_productidCompletedEventHandler(object sender, get_license_productidCompletedEventArgs e);
		[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.9037.0")]
		public delegate void get_user_countCompletedEventHandler(object sender, get_user_countCompletedEventArgs e);
		[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.9037.0")]
		public delegate void helloCompletedEventHandler(object sender, helloCompletedEventArgs e);
		[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.9037.0")]
		public delegate void registerCompletedEventHandler(object sender, registerCompletedEventArgs e);
		[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.9037.0")]
		public delegate void register_checkCompletedEventHandler(object sender, register_checkCompletedEventArgs e);
		[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.9037.0")]
		public delegate void register_ex2CompletedEventHandler(object sender, register_ex2CompletedEventArgs e);
		[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.9037.0")]
		public delegate void register_exCompletedEventHandler(object sender, register_exCompletedEventArgs e);
		[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.9037.0")]
		public delegate void revokeCompletedEventHandler(object sender, revokeCompletedEventArgs e);
		[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.9037.0")]
		public delegate void revoke_v2CompletedEventHandler(object sender, revoke_v2CompletedEventArgs e);
}

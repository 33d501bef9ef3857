using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Solrevex.View
{
    /// <summary>
    /// 登录窗口的输入面板：账号（手机号）、密码、验证码
    /// </summary>
    public class LoginPanel : Panel
    {
        public TextBox textBox_UserId;
        public TextBox textBox_PWD;
        public TextBox textBox_Code;

        public LoginPanel()
        {
            this.textBox_UserId = this.AddField("账号", 17);
            this.textBox_PWD = this.AddField("密码", 52);
            this.textBox_PWD.PasswordChar = '*';
            this.textBox_Code = this.AddField("验证码", 87);
            this.textBox_Code.Width = 100;
        }

        /// <summary>
        /// The label sits 3 px lower than its box to line up the text. Fields are 35 px apart (17,
        /// 52, 87).
        /// </summary>
        private TextBox AddField(string name, int top)
        {
            Label label = new Label();
            label.Location = new Point(20, top + 3);
            label.Size = new Size(60, 20);
            label.Text = name;
            TextBox textBox = new TextBox();
            textBox.Location = new Point(80, top);
            textBox.Size = new Size(200, 21);
            this.Controls.Add(label);
            this.Controls.Add(textBox);
            return textBox;
        }

        /// <summary>
        /// 在界面线程执行委托；少传的可选参数（如 ShowErrMessage 的提示文字）取委托声明的默认值
        /// </summary>
        public new object Invoke(Delegate method, params object[] args)
        {
            // Reads the delegate type's Invoke signature, so the defaults come from the delegate
            // declaration, not from the target method.
            ParameterInfo[] parameters = method.GetType().GetMethod("Invoke").GetParameters();
            // Extra arguments pass through untouched. A missing parameter with no declared default
            // gets DBNull.Value.
            if (args.Length < parameters.Length)
            {
                object[] all = new object[parameters.Length];
                args.CopyTo(all, 0);
                for (int i = args.Length; i < parameters.Length; i++)
                {
                    all[i] = parameters[i].DefaultValue;
                }
                args = all;
            }
            // Marshals to the UI thread and blocks until the delegate returns. It needs the
            // control's handle to exist.
            return base.Invoke(method, args);
        }
    }
}

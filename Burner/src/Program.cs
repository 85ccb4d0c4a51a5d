/*
 * Chooses between a command-line run and the window: exactly three arguments skip the window
 * entirely, while any other count, not only none, joins view, model and controller and runs the
 * message loop.
 */
using System;
using System.Windows.Forms;

namespace Burner
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// 无参数时打开主界面；参数为“芯片名 配置字 HEX文件”时只生成工程文件，返回CommandGenerateProjectFile的结果码。
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length == 3)
            {
                ModelDLL commandModel = new ModelDLL();
                return commandModel.CommandGenerateProjectFile(args[0], args[1], args[2]);
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            UserInterfaceView view = new UserInterfaceView();
            ModelDLL model = new ModelDLL();
            Controller controller = new Controller(view, model);
            // The view and model are given the controller only after it is built from them, so
            // both must exist first.
            view.setController(controller);
            model.setController(controller);
            Application.Run(view);
            return 0;
        }
    }
}

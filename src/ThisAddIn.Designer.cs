using Microsoft.VisualStudio.Tools.Applications.Runtime;
using System;
using System.Collections.Generic;
using System.Linq;
using Office = Microsoft.Office.Core;
using Word = Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools.Word;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Diagnostics;
using Newtonsoft.Json;
using System.IO;
using System.Net;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json.Linq;
using Microsoft.Office.Tools;
using File = System.IO.File;
using Path = System.IO.Path;

namespace dravevio
{
    [Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(0), global::System.Security.Permissions.PermissionSetAttribute(global::System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    public sealed partial class ThisAddIn : Microsoft.Office.Tools.AddInBase {
		//获得设置页的ribbon
		public void SetRibbon(string data, bool language) {
            try {
                Ribbon = JsonConvert.DeserializeObject<Dictionary<string, string>>(data);
				if (language)
					GetRibbon();
            }catch(Exception e) {
                LogHelper.WriteLog(e.Message + "\n" + e.StackTrace);
            }
        }
        public void GetRibbon() {
            AddinName = Ribbon["tab1"];
            Globals.Ribbons.Ribbon.button_aboutUs.Label = Ribbon["button_aboutUs"];
            Globals.Ribbons.Ribbon.button_check.Label = Ribbon["button_check"];
            Globals.Ribbons.Ribbon.button_checkSelect.Label = Ribbon["button_checkSelect"];
            Globals.Ribbons.Ribbon.button_clear.Label = Ribbon["button_clear"];
            Globals.Ribbons.Ribbon.button_contactUs.Label = Ribbon["button_contactUs"];
            Globals.Ribbons.Ribbon.button_dicName.Label = Ribbon["button_dicName"];
            Globals.Ribbons.Ribbon.button_highSpeed.Label = Ribbon["button_highSpeed"];
            Globals.Ribbons.Ribbon.button_login.Label = Ribbon["button_login"];
            Globals.Ribbons.Ribbon.button_logout.Label = Ribbon["button_logout"];
            Globals.Ribbons.Ribbon.button_message.Label = Ribbon["button_message"];
            Globals.Ribbons.Ribbon.button_notice.Label = Ribbon["button_notice"];
            Globals.Ribbons.Ribbon.button_perCertain.Label = Ribbon["button_perCertain"];
            Globals.Ribbons.Ribbon.button_perDic.Label = Ribbon["button_perDic"];
            Globals.Ribbons.Ribbon.button_perError.Label = Ribbon["button_perError"];
            Globals.Ribbons.Ribbon.button_perKeyWord.Label = Ribbon["button_perKeyWord"];
            Globals.Ribbons.Ribbon.button_perRight.Label = Ribbon["button_perRight"];
            Globals.Ribbons.Ribbon.button_settings.Label = Ribbon["button_settings"];
            Globals.Ribbons.Ribbon.button_teamCertain.Label = Ribbon["button_teamCertain"];
            Globals.Ribbons.Ribbon.button_teamDic.Label = Ribbon["button_teamDic"];
            Globals.Ribbons.Ribbon.button_teamError.Label = Ribbon["button_teamError"];
            Globals.Ribbons.Ribbon.button_teamKeyWord.Label = Ribbon["button_teamKeyWord"];
            Globals.Ribbons.Ribbon.button_teamName.Label = Ribbon["button_teamName"];
            Globals.Ribbons.Ribbon.button_teamRight.Label = Ribbon["button_teamRight"];
            Globals.Ribbons.Ribbon.button_update.Label = Ribbon["button_update"];
            Globals.Ribbons.Ribbon.button_viewOff.Label = Ribbon["button_viewOff"];
            Globals.Ribbons.Ribbon.button_viewOn.Label = Ribbon["button_viewOn"];
            Globals.Ribbons.Ribbon.button_Web.Label = Ribbon["button_Web"];
            Globals.Ribbons.Ribbon.menu_add.Label = Ribbon["menu_add"];
            Globals.Ribbons.Ribbon.tab1.Label = Ribbon["tab1"];


            RestartCustomTaskPane();
            myCustomTaskPane.Visible = Globals.Ribbons.Ribbon.button_viewOff.Visible;
		}
        //重新生成面板标题对象
        public void RestartCustomTaskPane() {
            if (myCustomTaskPane.Title != AddinName) {
                //其他文档的面板也移除，切换到该文档时以新标题重建
                foreach (CustomTaskPane pane in customTaskPanes.Values) {
                    if (pane != myCustomTaskPane) {
                        CustomTaskPanes.Remove(pane);
                    }
                }
                CustomTaskPanes.Remove(myCustomTaskPane);
                myCustomTaskPane.Dispose();
                customTaskPanes = new Dictionary<Word.Document, CustomTaskPane>();
                userControls = new Dictionary<Word.Document, UserControl1>();
                if (officeType == "wps") {
                    NewCustomTaskPaneWPS();
                } else {
                    NewCustomTaskPane();
                }
            }
        }
        private void Application_NewDocument(Word.Document doc) {
            // 将格式面板关闭
            foreach (var item in CustomTaskPanes) {
                item.Visible = false;
            }
        }
        private void Application_DocumentOpen(Word.Document doc) {
            // 将格式面板关闭
            foreach (var item in CustomTaskPanes) {
                item.Visible = false;
            }
        }
        public void Application_DocumentBeforeClose(Word.Document doc, ref bool Cancel) {
            //语言切换后未再激活的文档没有主面板
            if (customTaskPanes.ContainsKey(doc)) {
                CustomTaskPane customTaskPane = customTaskPanes[doc];
                customTaskPanes.Remove(doc);
                CustomTaskPanes.Remove(customTaskPane);
            }
            //取消关闭后再激活时重建面板
            userControls.Remove(doc);
            userControls2.Remove(doc);
            customTaskPanesVisible.Remove(doc);
            customTaskPanesVisible2.Remove(doc);

            CustomTaskPane customTaskPane2 = customTaskPanes2[doc];
            customTaskPanes2.Remove(doc);
            CustomTaskPanes.Remove(customTaskPane2);
        }
        private void Application_DocumentChange() {
            // 显示关联的面板
            ShowTaskPaneForActiveDocument();

        }
        private void AddTaskPane(Word.Document doc) {
            // 为新打开的文档创建任务面板
            var taskPane = CustomTaskPanes.Add(new UserControl1(), "My Task Pane", doc.ActiveWindow);
            taskPane.Visible = false;
            _taskPanes[doc] = (Office.CustomTaskPane)taskPane;
        }

        private void ShowTaskPaneForActiveDocument() {
            // 获取当前活动文档
            Word.Document activeDocument = Globals.ThisAddIn.Application.ActiveDocument;

            // 如果当前文档有关联的任务面板，则显示它
            if (_taskPanes.ContainsKey(activeDocument)) {
                foreach (var taskPane in _taskPanes.Values) {
                    taskPane.Visible = false;
                }
                _taskPanes[activeDocument].Visible = true;
            }
        }
        //WPS的窗驾驭文档切换
        public void Application_WindowActivate_WPS(Word.Document document, Word.Window window) {
            if (myCustomTaskPane == null) {
                NewCustomTaskPaneWPS();
            }
        }
        //文档切换时面板也切换
        public void Application_WindowActivate(Word.Document document, Word.Window window) {
            bool newP = true;
            if (customTaskPanes != null) {
                foreach (KeyValuePair<Word.Document, CustomTaskPane> kvp in customTaskPanes) {
                    if (kvp.Key == Application.ActiveDocument) {
                        newP = false;
                        myCustomTaskPane = kvp.Value;
                        userControl1 = userControls[Application.ActiveDocument];
                        myCustomTaskPane.Visible = customTaskPanesVisible[Application.ActiveDocument];
                        break;
                    }
                }
                if (newP) {
                    NewCustomTaskPane();
                }
            } else {
                NewCustomTaskPane();
            }
            bool newP2 = true;
            if (customTaskPanes2 != null) {
                foreach (KeyValuePair<Word.Document, CustomTaskPane> kvp in customTaskPanes2) {
                    if (kvp.Key == Application.ActiveDocument) {
                        newP2 = false;
                        myCustomTaskPane2 = kvp.Value;
                        userControl2 = userControls2[Application.ActiveDocument];
                        myCustomTaskPane2.Visible = customTaskPanesVisible2[Application.ActiveDocument];
                        break;
                    }
                }
                if (newP2) {
                    NewCustomTaskPane_Chat();
                }
            } else {
                NewCustomTaskPane_Chat();
            }
            Globals.Ribbons.Ribbon.button_viewOn.Visible = !myCustomTaskPane.Visible;
            Globals.Ribbons.Ribbon.button_viewOff.Visible = myCustomTaskPane.Visible;
        }
        public void Application_WindowDeactivate(Word.Document document, Word.Window window) {
            if (customTaskPanesVisible.ContainsKey(document)) {
                customTaskPanesVisible[document] = myCustomTaskPane.Visible;
            } else {
                customTaskPanesVisible.Add(document, myCustomTaskPane.Visible);
            }
            if (customTaskPanesVisible2.ContainsKey(document)) {
                customTaskPanesVisible2[document] = myCustomTaskPane2.Visible;
            } else {
                customTaskPanesVisible2.Add(document, myCustomTaskPane2.Visible);
            }
        }
        //窗体大小自适应
        private void FormSize() {
            if (Screen.PrimaryScreen.Bounds.Width != 1920) {
                float ws = Screen.PrimaryScreen.Bounds.Width / 1920f;
                MinWidth = (int)(MinWidth * ws);
            }
        }
        //调整窗体大小
        private void OnHostControlSizeChanged(object sender, EventArgs e) {
            if (myCustomTaskPane != null && myCustomTaskPane.Width < (MinWidth - 1) && myCustomTaskPane.Visible)
            {
                SendKeys.Send("{ESC}");
                myCustomTaskPane.Width = (MinWidth);
            }
        }
        //创建一个具有指定控件的新自定义任务窗格
        private void NewCustomTaskPaneWPS() {
            try {
                userControl1 = new UserControl1();
                myCustomTaskPane = this.CustomTaskPanes.Add(userControl1, AddinName);
                myCustomTaskPane.Width = (MinWidth);
                userControl1.SizeChanged += OnHostControlSizeChanged;
                myCustomTaskPane.Visible = false;
            } catch (Exception) { }
            // 设置事件处理程序以监视面板可见性的变化
            try {
                myCustomTaskPane.VisibleChanged += new EventHandler(MyCustomTaskPane_VisibleChanged);
            } catch (Exception) { }
            NewCustomTaskPaneWPS2();
        }

        private void wordWindow_SelectionChange(Word.Selection Sel) {
            try {
                var dataJson = JsonConvert.SerializeObject(new MessageAsJson {
                    Message = "getSelection"
                });
                userControl2.webView21.CoreWebView2.PostWebMessageAsJson(dataJson);
            } catch (Exception) {
            }
        }

        private void NewCustomTaskPane() {
            try {
                userControl1 = new UserControl1();
                myCustomTaskPane = this.CustomTaskPanes.Add(userControl1, AddinName);
                userControl1.LabelWidth();
                myCustomTaskPane.Width = (MinWidth);
                userControl1.SizeChanged += OnHostControlSizeChanged;
                myCustomTaskPane.Visible = false;
            } catch (Exception) { }
            //存储面板状态
            try {
                customTaskPanes.Add(Application.ActiveDocument, myCustomTaskPane);
                userControls.Add(Application.ActiveDocument, userControl1);
            } catch (Exception) {
                CustomTaskPanes.Remove(myCustomTaskPane);
                myCustomTaskPane.Dispose();
                return;
            }

            // 设置事件处理程序以监视面板可见性的变化
            try {
                myCustomTaskPane.VisibleChanged += new EventHandler(MyCustomTaskPane_VisibleChanged);
            } catch (Exception error) {
                LogHelper.WriteLog(error.Message + "\n" + error.StackTrace);
            }

        }
        private void OnHostControlSizeChanged2(object sender, EventArgs e) {
            if (myCustomTaskPane2 != null && myCustomTaskPane2.Width < (MinWidth - 1) && myCustomTaskPane2.Visible)
            {
                SendKeys.Send("{ESC}");
                myCustomTaskPane2.Width = (MinWidth);
            }

        }

        //WPS的聊天面板
        private void NewCustomTaskPaneWPS2() {
            try {
                userControl2 = new UserControl2();
                myCustomTaskPane2 = this.CustomTaskPanes.Add(userControl2, AddinName);
                myCustomTaskPane2.Width = (MinWidth);
                userControl2.SizeChanged += OnHostControlSizeChanged2;
                myCustomTaskPane2.Visible = false;
            } catch (Exception) { }
        }
        //当前文档的聊天面板
        private void NewCustomTaskPane_Chat() {
            NewCustomTaskPaneWPS2();
            //存储面板状态
            try {
                customTaskPanes2.Add(Application.ActiveDocument, myCustomTaskPane2);
                userControls2.Add(Application.ActiveDocument, userControl2);
            } catch (Exception) {
                CustomTaskPanes.Remove(myCustomTaskPane2);
                myCustomTaskPane2.Dispose();
            }
        }

        private void MyCustomTaskPane_VisibleChanged(object sender, EventArgs e) {
            Globals.Ribbons.Ribbon.button_viewOn.Visible = !myCustomTaskPane.Visible;
            Globals.Ribbons.Ribbon.button_viewOff.Visible = myCustomTaskPane.Visible;
            if (!myCustomTaskPane.Visible) {
                myCustomTaskPane2.Width = myCustomTaskPane2.Width;
            }

            try {
                if (!myCustomTaskPane.Visible && Globals.ThisAddIn.Application.ActiveDocument.Bookmarks.Count != 0 && myCustomTaskPaneView == true) {
                    try {
                        myCustomTaskPaneView = false;
                        ClearControls.CreateInstance().ShowDialog();
                    } catch (Exception) { }
                }
            } catch (Exception) { }
        }

        public void NewContact() {
            contact = new ContactUs();
            contact.ShowDialog();
        }
        public void CloseContact() {
            contact?.Close();
        }
        public void NewLimit() {
            limit = new Limit();
            limit.Show();
        }
        public void CloseLimit() {
            limit?.Close();
        }
        public void CloseForm() {
            personalDic?.Dispose();
            teamDic?.Dispose();
            weChatLogin?.Dispose();
            lexicon?.Dispose();
            setting?.Dispose();
            limit?.Dispose();
            descriptionPanel[0]?.Dispose();
            descriptionDialog[0]?.Dispose();
            panelIndex = -1;
        }
        public void OpenWeb(string url) {
            descriptionPanel[0]?.Dispose();
            descriptionDialog[0]?.Dispose();
            panelIndex = -1;
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri)
                || (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps)) {
                LogHelper.WriteLog("OpenWeb: unsupported url " + url);
                return;
            }
            Process.Start(uri.AbsoluteUri);
        }
        public void NewDialog() {
            descriptionPanel[0]?.Dispose();
            descriptionDialog[0]?.Dispose();
            DescriptionDialog temp = new DescriptionDialog();
            temp.Show();
            descriptionDialog[0] = temp;
            panelIndex = -1;
        }
        public void ClosePanel() {
            descriptionPanel[0]?.Dispose();
            descriptionDialog[0]?.Dispose();
            panelIndex = -1;
        }
        public void NewSetting() {
            setting?.Dispose();
            setting = new Setting();
            setting.Show();
        }
        public void NewLexicon() {
            lexicon?.Dispose();
            lexicon = new Lexicon();
            lexicon.Show();
        }
        public void SetZoom(double width, double height, int type) {
            if (type == 1) {
                double zoomFact = width / 1920;
                double zoomFact2 = height / 1080;
                userControl1.webView21.ZoomFactor = Math.Sqrt(zoomFact * zoomFact2);
            } else if (type == 2) {
                double zoomFact = width / 1920;
                double zoomFact2 = height / 1080;
                userControl2.webView21.ZoomFactor = Math.Sqrt(zoomFact * zoomFact2);
            }

        }


        public string NewWeChatLogin(string url) {
            weChatLogin?.Dispose();
            weChatLogin = new WeChatLogin(url);
            weChatLogin.Show();
            return weChatLogin.uuid;
        }
        public void NewTeamDic() {
            teamDic?.Dispose();
            teamDic = new TeamDic();
            teamDic.Show();
        }
        public void NewPersonalDic() {
            personalDic?.Dispose();
            personalDic = new PersonalDic();
            personalDic.Show();
        }
        public void NewPanel(int index) {
            if (panelIndex != index) {
                panelIndex = index;
                descriptionPanel[0]?.Dispose();
                descriptionDialog[0]?.Dispose();

                DescriptionPanel temp = new DescriptionPanel();
                temp.Show();
                descriptionPanel[0] = temp;
            } else {
                if (descriptionPanel[0] == null || descriptionPanel[0].IsDisposed) {
                    descriptionPanel[0]?.Dispose();
                    descriptionDialog[0]?.Dispose();

                    DescriptionPanel temp = new DescriptionPanel();
                    temp.Show();
                    descriptionPanel[0] = temp;
                }
            }
        }
        private void ThisAddIn_Startup(object sender, System.EventArgs e) {
            applicationStartupPath = System.Windows.Forms.Application.StartupPath;
            FormSize();
            if (applicationStartupPath.Contains("WPS")) {
                officeType = "wps";
                Globals.Ribbons.Ribbon.WPS();
                Application.WindowActivate += Application_WindowActivate_WPS;
            } else {
                Application.WindowActivate += Application_WindowActivate;
                Application.WindowDeactivate += Application_WindowDeactivate;
                Application.DocumentBeforeClose += Application_DocumentBeforeClose;
                Application.NewDocument += Application_NewDocument;
                Application.DocumentOpen += Application_DocumentOpen;
                Application.WindowSelectionChange += wordWindow_SelectionChange;
            }
        }
        private void ThisAddIn_Shutdown(object sender, System.EventArgs e) {
        }
        private class MessageAsJson {
            public string Message { get; set; }
            public int BookmarkIndex { get; set; }
            public int WordType { get; set; }
            public string Word { get; set; }
            public object Result { get; set; }
            public int Index { get; set; }
            public bool Boolean { get; set; }
            public string ExportType { get; set; }
            public override string ToString() {
                return $"{Message},{BookmarkIndex},{WordType},{Word},{Result},{Index},{Boolean} ,{ExportType}";
            }
        }

        public void SaveResults() {
            try {

                var dataJson = JsonConvert.SerializeObject(new MessageAsJson {
                    Message = "SaveResults"
                });
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(dataJson);
            } catch (Exception) {
            }
        }
        public void ViewResults() {
            try {
                var dataJson = JsonConvert.SerializeObject(new MessageAsJson {
                    Message = "ViewResults"
                });
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(dataJson);
            } catch (Exception) {
            }
        }
        public void HandleMissList(object result, int index) {
            try {
                var dataJson = JsonConvert.SerializeObject(new MessageAsJson {
                    Message = "handleMissList",
                    Result = result,
                    Index = index
                });
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(dataJson);
            } catch (Exception) {
            }
        }
        public void BookmarkIndex(int bookmarkIndex) {
            try {
                var dataJson = JsonConvert.SerializeObject(new MessageAsJson {
                    Message = "bookmarkIndex",
                    BookmarkIndex = bookmarkIndex
                });
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(dataJson);
            } catch (Exception) {
            }
        }
        public void ExportAsDocx(string type) {
            try {
                var dataJson = JsonConvert.SerializeObject(new MessageAsJson {
                    Message = "exportAsDocx",
                    ExportType = type
                });
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(dataJson);
            } catch (Exception) {
            }
        }
        public void ExportAsExcel(string type) {
            try {
                var dataJson = JsonConvert.SerializeObject(new MessageAsJson {
                    Message = "exportAsExcel",
                    ExportType = type
                });
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(dataJson);
            } catch (Exception) {
            }
        }

        public void SetLocale(string locale) {
        }

        public void SetAdvancedProofreading(int index) {
            try {
                var dataJson = JsonConvert.SerializeObject(new MessageAsJson {
                    Message = "SetAdvancedProofreading",
                    Index = index
                });
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(dataJson);
            } catch (Exception) {
            }
        }

        public void ChangeCheckMode(int index) {
            try {
                var dataJson = JsonConvert.SerializeObject(new MessageAsJson {
                    Message = "ChangeCheckMode",
                    Index = index
                });
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(dataJson);
                setting.webView21.CoreWebView2.PostWebMessageAsJson(dataJson);
            } catch (Exception) {
            }
        }

        public void WeChat() {
            try {
                var dataJson = JsonConvert.SerializeObject(new MessageAsJson {
                    Message = "weChat"
                });
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(dataJson);
            } catch (Exception) {
            }
        }

        public void SendIndex(int index, Word.Document document) {
            try {
                var dataJson = JsonConvert.SerializeObject(new MessageAsJson {
                    Message = "sendIndex",
                    Index = index
                });
                if (applicationStartupPath.Contains("WPS")) {
                    userControl1.webView21.CoreWebView2.PostWebMessageAsJson(dataJson);
                } else {
                    userControls[document].webView21.CoreWebView2.PostWebMessageAsJson(dataJson);
                }
            } catch (Exception) {
            }
        }
        public void RemoveCard(int index, Word.Document document) {
            try {
                var dataJson = JsonConvert.SerializeObject(new MessageAsJson {
                    Message = "removeCard",
                    Index = index
                });
                if (applicationStartupPath.Contains("WPS")) {
                    userControl1.webView21.CoreWebView2.PostWebMessageAsJson(dataJson);
                } else {
                    userControls[document].webView21.CoreWebView2.PostWebMessageAsJson(dataJson);
                }
            } catch (Exception) {
            }
        }
        public void StopCheck() {
            try {
                var dataJson = JsonConvert.SerializeObject(new MessageAsJson {
                    Message = "stopCheck"
                });
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(dataJson);
            } catch (Exception) {
            }
        }
        public void SendFinish(Word.Document document) {
            try {
                var dataJson = JsonConvert.SerializeObject(new MessageAsJson {
                    Message = "checkFinish"
                });
                if (applicationStartupPath.Contains("WPS")) {
                    userControl1.webView21.CoreWebView2.PostWebMessageAsJson(dataJson);
                } else {
                    userControls[document].webView21.CoreWebView2.PostWebMessageAsJson(dataJson);
                }
            } catch (Exception) {
            }
        }
        public void Check() {
            try {
                var dataJson = JsonConvert.SerializeObject(new MessageAsJson {
                    Message = "check"
                });
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(dataJson);

            } catch (Exception) {
            }
        }
        public void Check(string text) {
            try {
                var dataJson = JsonConvert.SerializeObject(new MessageAsJson {
                    Message = "check",
                    Word = text
                });
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(dataJson);

            } catch (Exception) {
            }
        }
        public void CheckSelect() {
            try {
                var dataJson = JsonConvert.SerializeObject(new MessageAsJson {
                    Message = "checkSelect"
                });
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(dataJson);
            } catch (Exception) {
            }
        }
        public void Settings() {
            try {
                var dataJson = JsonConvert.SerializeObject(new MessageAsJson {
                    Message = "settings"
                });
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(dataJson);
            } catch (Exception) {
            }
        }
        public void Login() {
            try {
                var dataJson = JsonConvert.SerializeObject(new MessageAsJson {
                    Message = "login"
                });
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(dataJson);
            } catch (Exception) {
            }
        }
        public void Login2Chat() {
            try {
                var dataJson = JsonConvert.SerializeObject(new MessageAsJson {
                    Message = "login"
                });
                userControl2.webView21.CoreWebView2.PostWebMessageAsJson(dataJson);
            } catch (Exception) {
            }
        }
        public void Logout() {
            try {
                var dataJson = JsonConvert.SerializeObject(new MessageAsJson {
                    Message = "logout"
                });
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(dataJson);
                userControl2.webView21.CoreWebView2.PostWebMessageAsJson(dataJson);
            } catch (Exception) {
            }
        }
        public void Logout2Chat() {
            try {
                var dataJson = JsonConvert.SerializeObject(new MessageAsJson {
                    Message = "logout"
                });
                userControl2.webView21.CoreWebView2.PostWebMessageAsJson(dataJson);
            } catch (Exception) {
            }
        }
        public void ClearTips() {
            try {
                var dataJson = JsonConvert.SerializeObject(new MessageAsJson {
                    Message = "clearTips"
                });
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(dataJson);
            } catch (Exception) {
            }
        }
        public void AddTeamRight() {
            try {
                var dataJson = JsonConvert.SerializeObject(new MessageAsJson {
                    Message = "addWord",
                    WordType = 1,
                    Word = Globals.ThisAddIn.Application.Selection.Text
                });
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(dataJson);
            } catch (Exception) {
            }
        }
        public void AddTeamError() {
            try {
                var dataJson = JsonConvert.SerializeObject(new MessageAsJson {
                    Message = "addWord",
                    WordType = 2,
                    Word = Globals.ThisAddIn.Application.Selection.Text
                });
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(dataJson);
            } catch (Exception) {
            }
        }
        public void AddTeamCertain() {
            try {
                var dataJson = JsonConvert.SerializeObject(new MessageAsJson {
                    Message = "addWord",
                    WordType = 3,
                    Word = Globals.ThisAddIn.Application.Selection.Text
                });
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(dataJson);
            } catch (Exception) {
            }
        }
        public void AddPerRight() {
            try {
                var dataJson = JsonConvert.SerializeObject(new MessageAsJson {
                    Message = "addWord",
                    WordType = 4,
                    Word = Globals.ThisAddIn.Application.Selection.Text
                });
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(dataJson);
            } catch (Exception) {
            }
        }
        public void AddPerError() {
            try {
                var dataJson = JsonConvert.SerializeObject(new MessageAsJson {
                    Message = "addWord",
                    WordType = 5,
                    Word = Globals.ThisAddIn.Application.Selection.Text
                });
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(dataJson);
            } catch (Exception) {
            }
        }
        public void AddPerCertain() {
            try {
                var dataJson = JsonConvert.SerializeObject(new MessageAsJson {
                    Message = "addWord",
                    WordType = 6,
                    Word = Globals.ThisAddIn.Application.Selection.Text
                });
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(dataJson);
            } catch (Exception) {
            }
        }
        public void AddTeamKeyWord() {
            try {
                var dataJson = JsonConvert.SerializeObject(new MessageAsJson {
                    Message = "addWord",
                    WordType = 7,
                    Word = Globals.ThisAddIn.Application.Selection.Text
                });
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(dataJson);
            } catch (Exception) {
            }
        }
        public void AddPerKeyWord() {
            try {
                var dataJson = JsonConvert.SerializeObject(new MessageAsJson {
                    Message = "addWord",
                    WordType = 8,
                    Word = Globals.ThisAddIn.Application.Selection.Text
                });
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(dataJson);
            } catch (Exception) {
            }
        }
        public void OpenDoc(string url) {
            try {
                string fileName = Path.Combine(Path.GetTempPath(), "xx.docx");
                using (WebClient webClient = new WebClient()) {
                    webClient.DownloadFile(url, fileName);
                }
            } catch (Exception error) {
                LogHelper.WriteLog(error.Message + "\n" + error.StackTrace);
            }
        }
        public void ClearMessage() {
            try {
                var dataJson = JsonConvert.SerializeObject(new MessageAsJson {
                    Message = "clearMessage"
                });
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(dataJson);
            } catch (Exception) {
            }
        }
        public void ClearNotice() {
            try {
                var dataJson = JsonConvert.SerializeObject(new MessageAsJson {
                    Message = "clearNotice"
                });
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(dataJson);
            } catch (Exception) {
            }
        }
        public void OpenTeamWeb() {
            try {
                var dataJson = JsonConvert.SerializeObject(new MessageAsJson {
                    Message = "openTeamWeb"
                });
                userControl1.webView21.CoreWebView2.PostWebMessageAsJson(dataJson);
            } catch (Exception) {
            }
        }

        public void ViewOn() {
            if (myCustomTaskPane == null) {
                NewCustomTaskPaneWPS();
            }
            myCustomTaskPaneView = true;
            myCustomTaskPane.Visible = true;
        }
        public void ViewOff() {
            myCustomTaskPaneView = false;
            myCustomTaskPane.Visible = false;
        }
        #region VSTO 生成的代码

        internal Microsoft.Office.Tools.CustomTaskPaneCollection CustomTaskPanes;
        internal Microsoft.Office.Tools.SmartTagCollection VstoSmartTags;
        private object missing = Type.Missing;
        internal Word.Application Application;

        [DebuggerNonUserCode]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public ThisAddIn(ApplicationFactory factory, IServiceProvider serviceProvider)
            : base(factory, serviceProvider, "AddIn", "ThisAddIn") {
            Globals.Factory = factory;
        }

        [DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "17.0.0.0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override void Initialize() {
            base.Initialize();
            this.Application = this.GetHostItem<Word.Application>(typeof(Word.Application), "Application");
            Globals.ThisAddIn = this;
            System.Windows.Forms.Application.EnableVisualStyles();
            this.InitializeCachedData();
            this.InitializeControls();
            this.InitializeComponents();
            this.InitializeData();
        }

        [DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "17.0.0.0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override void FinishInitialization() {
            this.InternalStartup();
            this.OnStartup();
        }

        [DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "17.0.0.0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override void InitializeDataBindings() {
            this.BeginInitialization();
            this.BindToData();
            this.EndInitialization();
        }

        [DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "17.0.0.0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private void InitializeCachedData() {
            if (this.DataHost == null) {
                return;
            }
            if (this.DataHost.IsCacheInitialized) {
                this.DataHost.FillCachedData(this);
            }
        }

        [DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "17.0.0.0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private void InitializeData() {
        }

        [DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "17.0.0.0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private void BindToData() {
        }

        [DebuggerNonUserCode]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void StartCaching(string MemberName) {
            this.DataHost.StartCaching(this, MemberName);
        }

        [DebuggerNonUserCode]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void StopCaching(string MemberName) {
            this.DataHost.StopCaching(this, MemberName);
        }

        [DebuggerNonUserCode]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        private bool IsCached(string MemberName) {
            return this.DataHost.IsCached(this, MemberName);
        }

        [DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "17.0.0.0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private void BeginInitialization() {
            this.BeginInit();
            this.CustomTaskPanes.BeginInit();
            this.VstoSmartTags.BeginInit();
        }

        [DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "17.0.0.0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private void EndInitialization() {
            this.VstoSmartTags.EndInit();
            this.CustomTaskPanes.EndInit();
            this.EndInit();
        }

        [DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "17.0.0.0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private void InitializeControls() {
            this.CustomTaskPanes = Globals.Factory.CreateCustomTaskPaneCollection(null, null, "CustomTaskPanes", "CustomTaskPanes", this);
            this.VstoSmartTags = Globals.Factory.CreateSmartTagCollection(null, null, "VstoSmartTags", "VstoSmartTags", this);
        }

        [DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "17.0.0.0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private void InitializeComponents() {
        }

        [DebuggerNonUserCode]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        private bool NeedsFill(string MemberName) {
            return this.DataHost.NeedsFill(this, MemberName);
        }

        [DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "17.0.0.0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override void OnShutdown() {
            this.VstoSmartTags.Dispose();
            this.CustomTaskPanes.Dispose();
            base.OnShutdown();
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InternalStartup() {
            this.Startup += new System.EventHandler(ThisAddIn_Startup);
            this.Shutdown += new System.EventHandler(ThisAddIn_Shutdown);
        }
        #endregion

    }
}

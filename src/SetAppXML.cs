/*
 * Reads and writes the application list as XML: a root AppDataList holds one AppData element per
 * item, and each has Id, Name, FileName, Option, WaitTime and ForceStop children. Save walks
 * XmlAppList in order and writes the file. Load clears that same list and refills it from the
 * file, so XmlAppList is the only state the two share. AppMode and AppProc are not written, so
 * loaded items keep their constructor defaults for those.
 */
using System;
using System.Collections.Generic;

using System.Xml.Linq;


namespace ResetLaunch
{
    // アプリケーション設定ファイルクラス
    public class SetAppXML
    {
        //XMLの要素名
        const string XmlRoot = "AppDataList";           //ルート
        const string XmlAppData = "AppData";            //アプリケーションデータ項目
        const string XmlAppId = "Id";                   //アプリケーションID
        const string XmlAppName = "Name";               //アプリケーション名称
        const string XmlAppFileName = "FileName";       //アプリケーションファイル名
        const string XmlAppOption = "Option";           //アプリケーションオプション
        const string XmlAppWaitTime = "WaitTime";       //アプリケーション起動待ち時間
        const string XmlForceStop = "ForceStop";        //アプリケーション強制停止モード

        /// <summary>
        /// Starts empty; Load clears and refills this list in place rather than replacing it, so
        /// any holder of the reference sees the new contents.
        /// </summary>
        public List<SetAppData> XmlAppList = new List<SetAppData>();    // アプリケーションデータのリスト


        // コンストラクタ
        public SetAppXML()
        {
        }

        // コンストラクタ
        public SetAppXML(List<SetAppData> appList)
        {
            // The caller's list is kept by reference, not copied, so later changes on either side
            // are visible to the other.
            XmlAppList = appList;
        }

        // アプリケーション設定ファイル保存処理
        public void Save(string filename)
        {
            // XML文書オブジェクトのインスタンスを生成
            System.Xml.Linq.XDocument xmlDoc = new System.Xml.Linq.XDocument();
            // ルート要素を生成
            System.Xml.Linq.XElement root = new System.Xml.Linq.XElement(XmlRoot);

            // アプリケーションリストから順番にXMLデータを生成
            foreach(SetAppData item in XmlAppList)
            {
                // アプリケーションデータ
                System.Xml.Linq.XElement xml_appdata = new System.Xml.Linq.XElement(XmlAppData);

                // アプリケーションID
                System.Xml.Linq.XElement xml_field = new System.Xml.Linq.XElement(XmlAppId);
                // Numbers and booleans are written with ToString, producing text that Int32.Parse
                // and Boolean.Parse in Load read back; for example, true is written as True.
                xml_field.Value = item.AppId.ToString();
                xml_appdata.Add(xml_field);
                // アプリケーション名称
                xml_field = new System.Xml.Linq.XElement(XmlAppName);
                xml_field.Value = item.AppName;
                xml_appdata.Add(xml_field);
                // アプリケーションファイル名
                xml_field = new System.Xml.Linq.XElement(XmlAppFileName);
                xml_field.Value = item.AppFileName;
                xml_appdata.Add(xml_field);
                // アプリケーションオプション
                xml_field = new System.Xml.Linq.XElement(XmlAppOption);
                xml_field.Value = item.AppOption;
                xml_appdata.Add(xml_field);
                // アプリケーション起動待ち時間
                xml_field = new System.Xml.Linq.XElement(XmlAppWaitTime);
                xml_field.Value = item.AppWaitTime.ToString();
                xml_appdata.Add(xml_field);
                // アプリケーション強制停止モード
                xml_field = new System.Xml.Linq.XElement(XmlForceStop);
                xml_field.Value = item.ForceStop.ToString();
                xml_appdata.Add(xml_field);

                // ルート要素に追加
                root.Add(xml_appdata);
            }
            // XML文書オブジェクトにルート要素を追加
            xmlDoc.Add(root);
            
            // XMLファイルを保存する
            try
            {
                // Exceptions from writing the file reach the caller; the in-memory list is
                // unchanged either way.
                xmlDoc.Save(filename);
            }
            catch (Exception ex)
            {
                // 上位に例外を通知
                throw ex;
            }

        }

        // アプリケーション設定ファイル読み込み処理
        public void Load(string filename)
        {
            // 起動するアプリケーションのリストをクリア
            XmlAppList.Clear();

            System.Xml.Linq.XDocument xmlDoc;
            // XMLファイルをロード
            try
            {
                // The list was already cleared above, so if the file cannot be read, it is left
                // empty when the exception reaches the caller.
                xmlDoc = System.Xml.Linq.XDocument.Load(filename);
            }
            catch(Exception ex)
            {
                // 上位に例外を通知
                throw ex;
            }

            // ルート要素を取得
            System.Xml.Linq.XElement applist = xmlDoc.Element(XmlRoot);
            // ルート要素下のアプリケーションデータから要素を設定する
            foreach(System.Xml.Linq.XElement xml_appdata in applist.Elements(XmlAppData))
            {
                // 要素を読み込んで確保する
                SetAppData appitem = new SetAppData();

                // アプリケーションID
                System.Xml.Linq.XElement xml_field = xml_appdata.Element(XmlAppId);
                // A missing child leaves the constructor default (0, empty string or false). A
                // present but non-numeric value makes Int32.Parse throw FormatException, and only
                // the items already added stay in the list.
                if(xml_field != null) appitem.AppId = Int32.Parse(xml_field.Value);
                // アプリケーション名称
                xml_field = xml_appdata.Element(XmlAppName);
                if (xml_field != null) appitem.AppName = xml_field.Value;
                // アプリケーションファイル名
                xml_field = xml_appdata.Element(XmlAppFileName);
                if (xml_field != null) appitem.AppFileName = xml_field.Value;
                // アプリケーションオプション
                xml_field = xml_appdata.Element(XmlAppOption);
                if (xml_field != null) appitem.AppOption = xml_field.Value;
                // アプリケーション起動待ち時間
                xml_field = xml_appdata.Element(XmlAppWaitTime);
                if (xml_field != null) appitem.AppWaitTime = Int32.Parse(xml_field.Value);
                // アプリケーション強制停止モード
                xml_field = xml_appdata.Element(XmlForceStop);
                // Boolean.Parse ignores case, so both the True written by Save and a hand-edited
                // true are accepted; any other text throws FormatException.
                if (xml_field != null) appitem.ForceStop = Boolean.Parse(xml_field.Value);

                // 起動アプリケーションリストに挿入
                XmlAppList.Add(appitem);
            }
        }
    }
}

/*
 * Reads and writes settings stored as elements carrying key and value attributes directly under
 * the configuration root of an XML file. Each method reports success as a bool and adds error text
 * to a ref string. Boolean settings are stored as the strings 是 and 否. Write asks Read whether the
 * key exists, then either Update changes the first matching element or AddNode appends a new one,
 * and each of them reloads and saves the file. The IsLoad overloads cache the parsed document and
 * child list in static fields, which a later call with IsLoad false reuses without rereading the
 * file.
 */
using System;
using System.Xml;
using System.IO;

namespace ClassLibraryCommon
{
	/// <summary>
	/// ClassLibraryCommon 的摘要说明。
	///2005-08-23 bug 10修改				技术员添加，采用该类库的类都要注入这句话 ClassLibraryCommon.ClassXML.xmlDoc=null;
	///									否则 xmlDoc,root,xnl 三个属性被带回后，再获取用户信息的报错 在 ClassXML。Read 上
	///
	/// </summary>
	public class ClassXML
	{
		/// <summary>
		/// config文件xml描述
		/// </summary>
		public static XmlDocument xmlDoc;

		/// <summary>
		/// root节点
		/// </summary>
		public static XmlNode root;

		/// <summary>
		/// config文件key集合
		/// </summary>
		public static XmlNodeList xnl;

		public ClassXML()
		{		
		}
		/// <summary>
		/// Any stored value other than 是, including an empty string, yields false; ReturnValue is
		/// left unchanged when the lookup fails.
		/// </summary>
		public static bool Read(string FileName,string KeyName,ref bool ReturnValue,ref string ErrMessage)
		{
			bool status=false;
			string  strReturn="";
			if(Read (FileName ,KeyName,ref strReturn,ref ErrMessage))
			{
				if(strReturn=="是")
				{
					ReturnValue=true;
				}
				else
				{
					ReturnValue=false;
				}
				status =true ;
			}
			return status;
		}

		/// <summary>
		/// 读出某一结点的值
		/// </summary>
		/// <param name="KeyName">用于查询的关键字</param>
		/// <param name="ReturnValue">返回查询结果</param>
		/// <param name="ErrMessage">错误信息</param>
		/// <returns></returns>
		public static bool Read(string FileName,string KeyName,ref string ReturnValue,ref string ErrMessage)
		{
			bool status=false;
			try 
			{
				//新建xml文档对象
				XmlDocument xx=new XmlDocument();
				// With no resolver, loading does not fetch external DTDs or entities.
				xx.XmlResolver=null;

				//加载文件名为FileName的文档
				xx.Load(FileName);

				//取得根节点列表，实际上是取得configuration节点列表
				XmlNode xn = xx.SelectSingleNode("configuration");

				//读取子节点列表
				XmlNodeList xnl = xx.SelectSingleNode("configuration").ChildNodes;
				// The else branch resets status on every miss, but break stops at the first match,
				// so status ends true only when an element matched; an empty child list leaves it
				// false. A child that is not an element, such as an XML comment, fails the cast
				// and goes to the catch.
				for(int i=0;i<xnl.Count;i++)
				{
					//转变为节点元素,XML节点包括元素节点(Element)、文
					//本节点(Text)、注释节点（Commentary）和属性节点
					//(Attribut)，本应用仅考虑Element。然后将Element
					//中的属性key与KeyName比较，直到找到该属性，再读出其
					//value属性的值
					XmlElement xe=(XmlElement)xnl.Item(i);
					if(xe.GetAttribute("key") == KeyName)
					{
						status =true ;
						ReturnValue=xe.Attributes["value"].Value;
						break;
					}
                    else
                    {
                        status = false;
                        ReturnValue = "";
                    }
				}
				if(status==false)
				{
					ReturnValue ="";
					// A missing key overwrites ErrMessage, whereas load and parse errors in the
					// catch are appended to it.
					ErrMessage="该关键字不存在。";
				}
			}
			catch
			{
				// If the file cannot be loaded or has no configuration element, status is still
				// false here.
				ErrMessage=ErrMessage+"系统配置文件已损坏，请重新安装系统已解决此问题。";
			}
			return status;
		}
		/// <summary>
		/// With IsLoad false the file is not read: the search runs over the static xnl from the
		/// last IsLoad load, so FileName is not used and changes on disk since then are not seen.
		/// If no load has happened, xnl is null and the exception goes to the catch.
		/// </summary>
		public static bool Read(string FileName,bool IsLoad,string KeyName,ref string ReturnValue,ref string ErrMessage)
		{
			bool status=false;
			try 
			{
				//加载文件名为FileName的文档
				if(IsLoad)
				{
					//新建xml文档对象
					xmlDoc=new XmlDocument();
					xmlDoc.XmlResolver=null;
					xmlDoc.Load(FileName);

					//取得根节点列表，实际上是取得configuration节点列表
					root = xmlDoc.SelectSingleNode("configuration");

					//读取子节点列表
					xnl = xmlDoc.SelectSingleNode("configuration").ChildNodes;
				}
				{
					XmlElement xe;
					for(int i=0;i<xnl.Count;i++)
					{
						//转变为节点元素,XML节点包括元素节点(Element)、文
						//本节点(Text)、注释节点（Commentary）和属性节点
						//(Attribut)，本应用仅考虑Element。然后将Element
						//中的属性key与KeyName比较，直到找到该属性，再读出其
						//value属性的值
						xe=(XmlElement)xnl.Item(i);
						if(xe.GetAttribute("key") == KeyName)
						{
							status =true ;
							ReturnValue=xe.Attributes["value"].Value;
							break;
						}
                        else
                        {
                            status = false;
                            ReturnValue = "";
                        }
					}
				}
				if(status==false)
				{
					ReturnValue ="";
					ErrMessage="该关键字不存在。";
				}
			}
			catch(Exception e)
			{
				ErrMessage=ErrMessage+"系统配置文件已损坏，请重新安装系统已解决此问题。\n"+e.ToString();
			}
			return status;
		}
		/// <summary>
		/// true is stored as 是 and false as 否, the pair that Read(bool) decodes.
		/// </summary>
		public static bool Write(string FileName,string KeyName,bool KeyValue,ref  string ErrMessage)
		{
			string strb="否";
			if(KeyValue)
			{
				strb="是";
			}
			return Write (FileName ,KeyName,strb,ref ErrMessage);
		}
		/// <summary>
		/// 写key和value值
		/// </summary>
		/// <param name="KeyName">key值</param>
		/// <param name="KeyValue">关键字对应的值</param>
		/// <returns></returns>
		public static bool Write(string FileName,string KeyName,string KeyValue,ref  string ErrMessage)
		{
			bool status=false;
			string tmp="";
			try
			{
				//加载文件名为FileName的文档
				//遍历文档的所有key节点
				XmlDocument xx=new XmlDocument();
				xx.XmlResolver=null;
				// Parsing here first means a missing or malformed file reaches this catch and
				// status stays false.
				xx.Load(FileName);
				XmlNode xn = xx.SelectSingleNode("configuration");
				XmlNodeList xnl = xx.SelectSingleNode("configuration").ChildNodes;
				string readMessage="";
				// Read gets its own message buffer, so its not-found text does not reach
				// ErrMessage when the key is simply new.
				if(Read (FileName,KeyName,ref tmp,ref readMessage))
				{//有此节点，则更新该节点
					status=Update (FileName,KeyName,KeyValue,ref ErrMessage);
				}
				else
				{
					status=AddNode(FileName,KeyName,KeyValue,ref ErrMessage);
				}
			}
			catch (Exception e)
			{
				ErrMessage=ErrMessage+"系统配置文件已损坏，请重新安装系统已解决此问题。\n"+e.ToString();
			}
			return status;	
		}
		
		/// <summary>
		/// 写key和value值
		/// </summary>
		/// <param name="KeyName">key值</param>
		/// <param name="KeyValue">关键字对应的值</param>
		/// <returns></returns>
		public static bool Write(string FileName,bool  IsLoad ,string KeyName,string KeyValue,ref  string ErrMessage)
		{
			bool status=false;
			string tmp="";
			try
			{
				//加载文件名为FileName的文档
				if(IsLoad)
				{
					//遍历文档的所有key节点
					xmlDoc=new XmlDocument();
					xmlDoc.XmlResolver=null;
					xmlDoc.Load(FileName);
					root = xmlDoc.SelectSingleNode("configuration");
					xnl = xmlDoc.SelectSingleNode("configuration").ChildNodes;
				}
				{
					//读取关键字里取值
					if(Read (FileName,KeyName,ref tmp,ref ErrMessage))
					{//有此节点，则更新该节点
						// Read is handed ErrMessage here, so a new key leaves Read's not-found
						// text in ErrMessage even when AddNode then succeeds. Read, Update and
						// AddNode each reload FileName from disk; only the static fields depend on
						// IsLoad.
						status=Update (FileName,KeyName,KeyValue,ref ErrMessage);
					}
					else
					{//如果无关键字节点
						status=AddNode(FileName,KeyName,KeyValue,ref ErrMessage);
					}
				}
			}
			catch (Exception e)
			{
				ErrMessage=ErrMessage+"系统配置文件已损坏，请重新安装系统已解决此问题。\n"+e.ToString();
			}
			return status;	
		}
		/// <summary>
		/// 查看文件是否存在
		/// </summary>
		/// <param name="filename">文件名</param>
		/// <returns></returns>
		private bool FileExists(string filename)
		{
			// Returns the File.Exists result for filename unchanged.
			if(File.Exists(filename)==true)
				return true;
			else 
				return false;
		}
		/// <summary>
		/// 增加一个新节点
		/// </summary>
		/// <param name="KeyName">关键字</param>
		/// <param name="KeyValue">关键字值</param>
		/// <returns></returns>
		public static bool AddNode(string FileName,string KeyName,string KeyValue,ref string errmessage)
		{
			// Appends without checking for an existing key, so a direct call for a key already
			// present leaves two elements, and Read and Update act only on the first. If there is
			// no configuration element, AppendChild is called on null, and status stays false.
			bool status=false;
			try
			{
				XmlDocument xx=new XmlDocument();
				xx.XmlResolver=null;
				xx.Load(FileName);
				XmlNode xn = xx.SelectSingleNode("configuration");
				XmlElement xe1=xx.CreateElement("add");
				xe1.SetAttribute("key",KeyName); 
				xe1.SetAttribute("value",KeyValue); 
				xn.AppendChild(xe1);
				// Saving rewrites the whole file from the parsed document.
				xx.Save(FileName);
				status=true;
			}
			catch(Exception es)
			{
				string message=es.ToString().Trim();
				errmessage=errmessage+message;
			}
			return status;
		}
		/// <summary>
		/// 删除一个节点
		/// </summary>
		/// <param name="KeyName">关键字</param>
		/// <returns></returns>
		public static bool DelNode(string FileName,string KeyName,ref string errmessage)
		{
			// status starts true, so a key that is not present still returns true and the file is
			// saved unchanged; only an exception returns false.
			bool status=true;
			try
			{
				XmlDocument xx=new XmlDocument();
				xx.XmlResolver=null;
				xx.Load(FileName);
				XmlNode xn = xx.SelectSingleNode("configuration");
				XmlNodeList xnl = xn.ChildNodes;
				foreach (XmlNode xit in xnl )
				{
					XmlElement xe =(XmlElement)xit;
					if(xe.GetAttribute("key")==KeyName)
					{
						xn.RemoveChild(xit);
						// Breaking right after RemoveChild ends the enumeration of the list being
						// modified; only the first matching element is removed.
						break;
					}
				}
				xx.Save(FileName);
			}
			catch(Exception es)
			{
				string message=es.ToString().Trim();
				errmessage=errmessage+message;
				status=false;
			}
			return status;
		}
		/// <summary>
		/// 更新一个id
		/// </summary>
		/// <param name="KeyName">节点属性id</param>
		/// <param name="KeyValue">需要修改值</param>
		/// <returns></returns>
		private static bool Update(string FileName,string KeyName,string KeyValue,ref string errmessage)
		{
			// Only called from Write after Read found the key.
			bool status=false;
			try
			{
				XmlDocument xx=new XmlDocument();
				xx.XmlResolver=null;
				xx.Load(FileName);
				XmlNodeList xnl = xx.SelectSingleNode("configuration").ChildNodes;
				XmlElement xe;
				// Only the first element whose key matches is changed; with no match the file is
				// saved unchanged and true is returned.
				foreach (XmlNode xit in xnl )
				{
					 xe=(XmlElement)xit;
					if(xe.GetAttribute("key")==KeyName)
					{
						xe.SetAttribute("value",KeyValue);
						break;
					}
				}
				xx.Save(FileName);
				status=true;
			}
			catch(Exception es)
			{
				errmessage=errmessage+"系统配置文件已损坏，请重新安装系统已解决此问题。\n"+es.ToString();
			}
			return status;
		}
		/// <summary>
		/// 获得配置文件中某项配置的数据
		/// </summary>
		/// <param name="FileURL">文件地址</param>
		/// <param name="KeyName">关键字</param>
		/// <param name="KeyValue">返回值</param>
        /// <param name="ErrorMessage">错误信息</param>
		/// <returns>bool</returns>
		public static bool GetAppConfigSetting(string FileURL,string KeyName,ref string KeyValue,ref string ErrorMessage)
		{
			bool status=false;
			try
			{
				XmlDocument dom = new XmlDocument();
				dom.XmlResolver = null;
				XmlElement ele = null;
				//首先为dom读入xml
				dom.Load(FileURL);
				//查找配置节点名称
				XmlNodeList toolbarList = dom.SelectSingleNode("/configuration/appSettings").ChildNodes;
				bool findflag = false;
				foreach(XmlNode item in toolbarList)
				{
					ele = (XmlElement)item;
					if(ele.GetAttribute("key")==KeyName)
					{
						findflag = true;
						break;
					}
				}
				//得到配置信息
				if(findflag)
				{
					// GetAttribute returns an empty string rather than null when the element has
					// no value attribute.
					KeyValue=ele.GetAttribute("value");
					status=true;
				}
			}
			catch(Exception e)
			{
				ErrorMessage=ErrorMessage+e.ToString()+"\n错误代码：0508231126。获得配置信息失败。\n";
				
			}
			return status;
		}
	}
}

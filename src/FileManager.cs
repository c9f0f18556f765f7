/*
 * Singleton component for file and XML work under the application's data folder. The Instance
 * property creates a host GameObject on first use, and adding the component runs Awake, which sets
 * the root path. The directory and file methods prefix that root to the relative names they
 * receive. Many public methods confirm first the directory and then the file before doing
 * anything, and they log and return early or return an empty result when a check fails. The quiz
 * readers turn test elements from a file or an in-memory string into dictionaries keyed by
 * question text.
 */
using UnityEngine;
using System.IO;
using System.Xml;
using System.Collections.Generic;

public class FileManager : MonoBehaviour {

	public enum FileUpdateMode {
		APPEND,
		REPLACE
	};

	public enum XMLWriteMode {
		PLAINTEXT,
		ENCRYPTED
	};

	/// <summary>
	/// Holds Application.dataPath, joined with "/" to each relative directory or file argument. It
	/// is set in Awake and again in Init.
	/// </summary>
	string path;
	private static FileManager _instance;


	/// <summary>
	/// Unity's overloaded == treats a destroyed component as null, so in that case a fresh
	/// FileManager GameObject is created as well.
	/// </summary>
	public static FileManager Instance
	{
		get
		{
			if(_instance == null)
			{
					_instance = new GameObject ("FileManager").AddComponent<FileManager> ();
			}

			return _instance;
		}
	}
	
	public void OnApplicationQuit ()
	{
		DestroyInstance();
		
	}

	/// <summary>
	/// Clears only the static reference, so the next Instance access builds a new host object. It
	/// runs on application quit.
	/// </summary>
	public void DestroyInstance () {
		
		_instance = null;

		Debug.Log("File Manager Instance Destroyed!");
	}

	
	/// <summary>
	/// Runs during AddComponent inside Instance, so path is already set when the caller receives
	/// the object.
	/// </summary>
	public void Awake ()
	{
		path = Application.dataPath; 
	}

	/// <summary>
	/// Resets path to the same data folder and logs it. Awake has already set path for objects made
	/// through Instance.
	/// </summary>
	public void Init() {

		path = Application.dataPath; 
		
		Debug.Log ("File manager initialized - PATH: " + path);
	}
		
		/// <summary>
		/// The directory is relative to path: "Quiz" is checked as path + "/Quiz". Returns
		/// Directory.Exists for that path.
		/// </summary>
		private bool CheckDirectory(string directory)
		{
			Debug.Log("Checking if " + Application.dataPath + "/" + directory + " exists");
			bool exists = Directory.Exists(path + "/" + directory);
			
			if(exists)
			{
				Debug.Log("exists");
				return true;
			}
			else{
				Debug.Log("it does not exist");
				return false;
			}
		}
		
		/// <summary>
		/// Directory.CreateDirectory also creates any missing parent folders of a nested name such
		/// as "a/b".
		/// </summary>
		private void CreateDirectory(string directory)
		{
			if(!CheckDirectory(directory))
			{
				Debug.Log("Creating directory: " + directory);
				Directory.CreateDirectory(path + "/" + directory );
				
			}
			else{
				Debug.Log("Folder already exists and you are trying to create it!");
			}
		}
		
		private void DeleteDirectory(string directory)
		{
			if(directory == string.Empty ) return;
			
			if(CheckDirectory( directory ))
			{
				Debug.Log("Deleting " + directory + "!");
			}
			else{
				Debug.Log("Directory " + directory + " does not exist and you are trying to delete it!");
			}
		}
		
		private void MoveDirectory(string originalDestination, string newDestination)
		{
			if(CheckDirectory(originalDestination) && !CheckDirectory(newDestination) )
			{
				Debug.Log("Moving directory " + originalDestination + " to " + newDestination);
				
			}else{
				Debug.Log("You are trying to move directory but it does not exist or it is already in destination directory!");
			}
		}

	/// <summary>
	/// Returns full paths prefixed with path, not bare names. There is no existence check first, so
	/// an absent folder throws DirectoryNotFoundException.
	/// </summary>
	public string[] FindSubDirectories(string directory)
	{
		Debug.Log("Checking " + directory + " for sub directories");
	   
		string[] dirs = Directory.GetDirectories(path + "/" + directory);

		return dirs;

	}

	
	/// <summary>
	/// Lists only the files directly inside the folder, as full paths, without recursing. It throws
	/// the same way as above if the folder is missing.
	/// </summary>
	public string[] FindFiles(string directory)
	{
		Debug.Log("Checking " + directory + " for files");
	   
		string[] files = Directory.GetFiles(path + "/" + directory);

		return files;

	}

	/// <summary>
	/// file is relative to path, as in "Quiz/questions.xml".
	/// </summary>
	public bool CheckFile(string file) {
		Debug.Log("Checking file: " + file);
		
		if(File.Exists(path  + "/" + file)) return true;

		return false;
		
	}

	
	public void CreateFile( string directory, string fileName, string fileType, string fileData) {
		
		Debug.Log("Creating " + directory + "/" + fileName + "." + fileType);

		if(CheckDirectory(directory))
		{

			if(!CheckFile(directory  + "/" + fileName + "." + fileType)) {
				Debug.Log("Creating file!!!");

			}else{
				Debug.Log("File already exists in this path!");
			}
			
		}else{
			Debug.Log("Unable to create file, directory does not exist!");
		}
		
	}

	
	public string ReadFile( string directory, string fileName, string fileType) {
		Debug.Log("Reading file " + directory + "/" +  fileName + "." + fileType);

		if(CheckDirectory(directory))
		{
			return null;
				
		}else{
			Debug.Log("Unable to read file, directory does not exist!");
			return null;
		}
	}

	/// <summary>
	/// filePath is relative to path. A missing file is logged instead of throwing.
	/// </summary>
	public void DeleteFile(string filePath)
	{
		Debug.Log("Deleting file: " + filePath);

		if(File.Exists(path + "/" + filePath))
		{
			File.Delete(path + "/" + filePath);
			
			
		}else{
			Debug.Log("File does not exist in " + filePath + "!");
		}
	}

	
	public void UpdateFile(string directory, string fileName, string fileType, string fileData, FileUpdateMode mode) {
		if(CheckDirectory(directory))
		{	
			if(CheckFile(directory  + "/" + fileName + "." + fileType))
			{
				switch (mode) {
				case FileUpdateMode.APPEND:

						break;
					
				case FileUpdateMode.REPLACE:

						break;
						
					
				}
				
			}else{
				Debug.Log("Unable to update, file does not exist");
			}
			
		}else{
			Debug.Log("Unable to update file, directory path does not exist!");
		}
	}

	public void CreateXMLFile( string directory, string fileName, string fileType, string fileData, XMLWriteMode mode){
		
		Debug.Log("Creating XML file : " + fileName +" in: "+ directory);
		
		
		if(CheckDirectory(directory))
		{

			
			
		}else{
			Debug.Log("Unable to create file, directory does not exist");
		}
	}

	
	/// <summary>
	/// attributeValues is read by index in step with attributeList, so it must be at least as long,
	/// or IndexOutOfRangeException follows. A null innerValue sets no text, and a null
	/// attributeList adds no attributes.
	/// </summary>
	private XmlElement CreateXMLElement (XmlDocument xmlObject, string elementName, string innerValue, string[] attributeList, string[] attributeValues)  {
		
		XmlElement element = xmlObject.CreateElement(elementName);
		
		int counter = 0;
		if(innerValue != null)
			element.InnerText = innerValue;
		
		if(attributeList != null)
		{
			foreach(string attr in attributeList)
			{
				element.SetAttribute(attr, attributeValues[counter]);
				counter++;
			}
		}
		
		return element;
	}
	
	/// <summary>
	/// Builds a fixed sample: a player root holding a profile with playerName and hp children, and
	/// an inventory of three item elements that each carry name and qty attributes.
	/// </summary>
	public string BuildXMLData() {
		Debug.Log("Creating XML data");
		
		XmlDocument xmlObject = new XmlDocument();
		
		XmlElement rootElement = CreateXMLElement(
			xmlObject,
			"player",
			string.Empty,
			null,
			null
		);
		
		// XmlDocument allows only one document element, so the sections after this one are
		// appended to rootElement, not to the document.
		xmlObject.AppendChild(rootElement);
		
		XmlElement profileElement = CreateXMLElement(xmlObject, 
		                                            "profile",
		                                            string.Empty,
		                                            null,
		                                            null);
		
		profileElement.AppendChild(CreateXMLElement(xmlObject,
		                                            "playerName",
		                                            "Bob",
		                                            null,
		                                            null));
		
		profileElement.AppendChild(CreateXMLElement(xmlObject,
		                                            "hp",
		                                            "3500",
		                                            null,
		                                            null));
		
		rootElement.AppendChild(profileElement);
		
		XmlElement inventoryElement = CreateXMLElement(xmlObject, 
		                                             "inventory",
		                                             string.Empty,
		                                             null,
		                                             null);
		
		inventoryElement.AppendChild(CreateXMLElement(xmlObject,
		                                              "item",
		                                              string.Empty,
		                                              new string[] {"name", "qty"},
		                                              new string[] {"item1", "2"}));
		inventoryElement.AppendChild(CreateXMLElement(xmlObject,
		                                              "item",
		                                              string.Empty,
		                                              new string[] {"name", "qty"},
		                                              new string[] {"item2", "20"}));
		inventoryElement.AppendChild(CreateXMLElement(xmlObject,
		                                              "item",
		                                              string.Empty,
		                                              new string[] {"name", "qty"},
		                                              new string[] {"item3", "200"}));
		
		rootElement.AppendChild(inventoryElement);
		
		// OuterXml gives the markup as one string with no added indentation or XML declaration.
		return xmlObject.OuterXml;
	}

	/// <summary>
	/// Logs the text and nick attribute of question children inside each test element, the level
	/// text, and then each inventory item's name and qty. Only PLAINTEXT mode is parsed.
	/// </summary>
	public void ParseQuizXMLFile(string directory, string fileName, string fileType, XMLWriteMode mode) {
	
		Debug.Log("Reading file in: " + directory);
		
		if(CheckDirectory(directory))
		{
			if( CheckFile(directory  + "/" + fileName + "." + fileType))
			{
				switch (mode)
				{	
				case XMLWriteMode.PLAINTEXT:
					
					var xmlDocument = new XmlDocument();
					// A null resolver stops Load from fetching external DTDs or entities.
					xmlDocument.XmlResolver = null;

					xmlDocument.Load(path  + "/" + directory + "/" + fileName + "." + fileType);
					
					var testList = xmlDocument.GetElementsByTagName("test");
					
					foreach(XmlNode testInfo in testList)
					{
						var testItems = testInfo.ChildNodes;
						
						foreach(XmlNode testItem in testItems)
						{
							if(testItem.Name == "question")
							{
								Debug.Log("Player Name: " + testItem.InnerText);
								// A question element without a nick attribute gives a null here
								// and throws NullReferenceException.
								Debug.Log("Player Nick: " + testItem.Attributes["nick"].Value);
							}
							
							if(testItem.Name == "level")
							{
								Debug.Log("Level: " + testItem.InnerText);
							}
						}
						
					}
					
					var inventoryList = xmlDocument.GetElementsByTagName("inventory");
					foreach(XmlNode inventoryItem in inventoryList)
					{
						var itemsList = inventoryItem.ChildNodes;
						foreach(XmlNode item in itemsList)
						{
							// Every inventory child is treated as an item, so a child lacking name
							// or qty throws NullReferenceException.
							Debug.Log("Item: " + item.Attributes["name"].Value + " x " + item.Attributes["qty"].Value);
						}
					}
					
					break;
				default : 
					break;
				}
				
				
				
				
			}else{
				Debug.Log("Couldn't read, file does not exist");
			}
		}else{
			Debug.Log("Could not read the file, directory does not exist");
		}
	}

	/// <summary>
	/// Applies the same test/answer parsing as GetQuizItems but builds TestItem values. mode must
	/// be exactly "plaintext", or the dictionary comes back empty.
	/// </summary>
	public Dictionary<string, TestItem> ParseXMLQuestions(string directory, string fileName, string fileType, string mode) {

		var dictionary = new Dictionary<string, TestItem>();

		if(CheckDirectory(directory))
		{
			if( CheckFile(directory  + "/" + fileName + "." + fileType))
			{
				switch (mode)
				{	
					case "plaintext":

						var xmlDocument = new XmlDocument();
						xmlDocument.XmlResolver = null;

						xmlDocument.Load(path  + "/" + directory + "/" + fileName + "." + fileType);

						var testList = xmlDocument.GetElementsByTagName("test");

						foreach(XmlNode testInfo in testList)
						{
							// A test element without a question attribute throws
							// NullReferenceException.
							var question = testInfo.Attributes["question"].Value;

							var answerList = new List<string>();
							var testItems = testInfo.ChildNodes;
							foreach(XmlNode testItem in testItems)
							{
								if(testItem.Name == "answer")
								{
									answerList.Add(testItem.InnerText);
								}
							}

							// The question text is the key, so two tests with the same question
							// make dictionary.Add throw ArgumentException.
							var newItem = new TestItem(question, answerList.ToArray(), false);


							// Add new item into our dictionary
							dictionary.Add(question, newItem);
							
						}
					
						break;
					default : 
						break;
				}
				
				
			}else{
				Debug.Log("Couldn't read, file does not exist");
			}
		}else{
			Debug.Log("Could not read the file, directory does not exist");
		}

		return dictionary;
	}

	/// <summary>
	/// Parses XML already held in memory, with no directory or file checks, and fileType is not
	/// read. For example, &lt;test
	/// question="2+2?"&gt;&lt;answer&gt;4&lt;/answer&gt;&lt;answer&gt;5&lt;/answer&gt;&lt;/test&gt;
	/// yields the key "2+2?" mapped to QuizItem("2+2?", ["4","5"], false). Any mode other than the
	/// case-sensitive "plaintext" returns an empty dictionary.
	/// </summary>
	public Dictionary<string, QuizItem> GetQuizItemsFromData(string content, string fileType, string mode) {
		
		var dictionary = new Dictionary<string, QuizItem>();

		switch (mode)
		{	
			case "plaintext":
				
				var xmlDocument = new XmlDocument();
				xmlDocument.XmlResolver = null;
				
				// Malformed content makes LoadXml throw XmlException, and nothing here catches it.
				xmlDocument.LoadXml(content);
				
				var testList = xmlDocument.GetElementsByTagName("test");
				
				foreach(XmlNode testInfo in testList)
				{
					var question = testInfo.Attributes["question"].Value;
					
					var answerList = new List<string>();
					var testItems = testInfo.ChildNodes;
					foreach(XmlNode testItem in testItems)
					{
						// Keeps only children named answer, in document order, and ignores other
						// children.
						if(testItem.Name == "answer")
						{
							answerList.Add(testItem.InnerText);
						}
					}
					
					// Every question is logged, and a repeated question makes the following Add
					// throw ArgumentException.
					var newItem = new QuizItem(question, answerList.ToArray(), false);
					Debug.Log("Question: " + question);

					// Add new item into our dictionary
					dictionary.Add(question, newItem);
					
				}
				
				break;
			default : 
				break;
		}
		
		return dictionary;
	}

	/// <summary>
	/// File-based counterpart of GetQuizItemsFromData: it confirms the directory and the file,
	/// loads path/directory/fileName.fileType, and applies the same parsing. If either check fails,
	/// it logs and returns an empty dictionary.
	/// </summary>
	public Dictionary<string, QuizItem> GetQuizItems(string directory, string fileName, string fileType, string mode) {

		var dictionary = new Dictionary<string, QuizItem>();

		if(CheckDirectory(directory))
		{
			if( CheckFile(directory  + "/" + fileName + "." + fileType))
			{
				switch (mode)
				{	
					case "plaintext":
						
						var xmlDocument = new XmlDocument();
						xmlDocument.XmlResolver = null;

						xmlDocument.Load(path  + "/" + directory + "/" + fileName + "." + fileType);
						
						var testList = xmlDocument.GetElementsByTagName("test");
						
						foreach(XmlNode testInfo in testList)
						{
							var question = testInfo.Attributes["question"].Value;
							
							var answerList = new List<string>();
							var testItems = testInfo.ChildNodes;
							foreach(XmlNode testItem in testItems)
							{
								if(testItem.Name == "answer")
								{
									answerList.Add(testItem.InnerText);
								}
							}
							
							var newItem = new QuizItem(question, answerList.ToArray(), false);
							
							// Add new item into our dictionary
							dictionary.Add(question, newItem);
							
						}
						
						break;
					default : 
						break;
				}
				
				
			}else{
				Debug.Log("Couldn't read, file does not exist");
			}
		}else{
			Debug.Log("Could not read the file, directory does not exist");
		}

		return dictionary;
	}

	/// <summary>
	/// Logs the name, Att attribute and playerName/level children of each profile element, then
	/// each inventory item's name and qty. Only PLAINTEXT mode is parsed.
	/// </summary>
	public void ParseXMLFile(string directory, string fileName, string fileType, XMLWriteMode mode) {
		
		Debug.Log("Reading file in: " + directory);

		if(CheckDirectory(directory))
		{
			if( CheckFile(directory  + "/" + fileName + "." + fileType))
			{
				switch (mode)
				{	
					case XMLWriteMode.PLAINTEXT:
						
						var xmlDocument = new XmlDocument();
						xmlDocument.XmlResolver = null;
						xmlDocument.Load(path  + "/" + directory + "/" + fileName + "." + fileType);

						var profileInfos = xmlDocument.GetElementsByTagName("profile");
						foreach(XmlNode profileInfo in profileInfos)
						{
							Debug.Log ("profileInfo.Name " + profileInfo.Name );
							// Attribute lookup is case-sensitive, so a profile without exactly
							// "Att" throws NullReferenceException here.
							Debug.Log("profileInfo.Attributes(att).Value: " + profileInfo.Attributes["Att"].Value.ToString() );
							var profileItems = profileInfo.ChildNodes;

							foreach(XmlNode profileItem in profileItems)
							{
								
								Debug.Log("profileItem.Name: " + profileItem.Name);
								if(profileItem.Name == "playerName")
								{
									Debug.Log("Player Name: " + profileItem.InnerText);
								}
								
								if(profileItem.Name == "level")
								{
									Debug.Log("Level: " + profileItem.InnerText);
								}
							}
							
						}
						
						var inventoryList = xmlDocument.GetElementsByTagName("inventory");
						foreach(XmlNode inventoryItem in inventoryList)
						{
							var itemsList = inventoryItem.ChildNodes;
							foreach(XmlNode item in itemsList)
							{
								Debug.Log("Item: " + item.Attributes["name"].Value + " x " + item.Attributes["qty"].Value);
							}
						}
						
						break;
					default : 
						break;
				}
				
				
				
				
			}else{
				Debug.Log("Couldn't read, file does not exist");
			}
		}else{
			Debug.Log("Could not read the file, directory does not exist");
		}
	}
}

using UnityEngine;
using System.Xml;
public class savedata : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// The file must be a TextAsset in Resources named myxml, or file is null.
		TextAsset file = (TextAsset) Resources.Load("myxml", typeof(TextAsset) );     
		XmlDocument doc = new XmlDocument();
		// A null resolver keeps the parser from fetching external entities or DTDs.
		doc.XmlResolver = null;
		doc.LoadXml(file.text);	
		XmlNode root = doc.FirstChild;	
		foreach (XmlNode node in root.ChildNodes) {	
			// A node with no children makes FirstChild null, and the changes are made only in
			// memory, never saved.
			if(node.FirstChild.NodeType ==XmlNodeType.Text)
			{
				node.InnerText = "none";
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

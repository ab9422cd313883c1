/*
 * Builds a module package on disk from a type number, a name and a y/Y flag. gen writes an XML
 * module description, a package.json, a .tpl stub and empty ALDOC.md and README.md files, plus a
 * .xpl stub when the flag is set, into one folder under the working directory. Every file name and
 * every reference inside the XML and JSON uses the shared "{type}_{name}" module name.
 */
namespace DalriNo
{
    enum YGCType
    {
        None,
        basic,
        Behavior,
        Level,
        UI,
    }

    enum YGCScope
    {
        client,
        server,
    }

    public class YGCGen
    {
        private YGCType _type;
        private YGCScope _scope;
        private bool _useXpl;

        private string _name = string.Empty;

        public YGCGen(int ygcType, string name, string useXpl)
        {
            // Any int is cast without a range check; 0 becomes None, which makes gen refuse.
            _type = (YGCType)ygcType;
            _name = name;

            // All other types keep the default scope, client, which is written into the XML scope
            // attribute.
            if(_type == YGCType.Level || _type == YGCType.Behavior)
            {
                _scope = YGCScope.server;
            }

            // Only exactly "y" or "Y" turns the flag on; "yes" turns it off.
            _useXpl = useXpl == "y" || useXpl == "Y";
        }


        public bool gen()
        {
            if (_type == YGCType.None || string.IsNullOrEmpty(_name))
            {
                return false;
            }

            string moduleName = string.Format("{0}_{1}", _type, _name);

            //package directory
            string dirPath = "renlavan."+moduleName+"@0.0.1";

            //xml
            string xmlContent = string.Format("<Module template=\"{0}\" type=\"LuaModule\" scope=\"{1}\">\r\n", moduleName, _scope);
            xmlContent += "    <Name>" + moduleName + "</Name>\r\n";
            xmlContent += "    <Label key=\"" + moduleName + ".title\">" + moduleName + "</Label>\r\n";
            xmlContent += "    <Children>\r\n";
            xmlContent += "    </Children>\r\n";
            xmlContent += "</Module>";
            Utils.writeFile(string.Format("{0}/{1}_{2}.xml", dirPath, _type, _name), xmlContent);

            //package.json
            string packageContent = "{\r\n";
            packageContent += "    \"name\": \"" + moduleName + "\",\r\n";
            packageContent += "    \"publisher\": \"renlavan\",\r\n";
            packageContent += "    \"description\": \"" + moduleName + "\",\r\n";
            packageContent += "    \"version\": \"0.0.1\",\r\n";
            packageContent += "    \"xml\": \"" + moduleName + ".xml\",\r\n";
            packageContent += "    \"tpl\": \"" + moduleName + ".tpl\",\r\n";
            packageContent += "    \"references\":\r\n";
            packageContent += "    [\r\n";
            packageContent += "    ]\r\n";
            packageContent += "}";
            Utils.writeFile(dirPath+"/package.json", packageContent);

            //tpl
            string tplContent = "--";
            Utils.writeFile(string.Format("{0}/{1}_{2}.tpl", dirPath,_type, _name), tplContent);

            //ALDOC.md
            Utils.writeFile(dirPath + "/ALDOC.md", "");

            //README.md
            Utils.writeFile(dirPath + "/README.md", "");

            //xpl
            if(_useXpl)
            {
                // This is the only optional file, so the method returns true whether or not the
                // flag is set.
                Utils.writeFile(string.Format("{0}/{1}_{2}.xpl", dirPath, _type, _name), "--");
            }
            return true;

        }
    }
}

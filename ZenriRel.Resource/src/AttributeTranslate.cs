/*
 * Defines the attribute names as public string constants on one class with no methods or instance
 * state, so other code refers to a name through its constant instead of retyping the text, and
 * receives exactly the value string.
 */
using System;
using System.Xml.Serialization;
using ZenriRel.Common;


namespace ZenriRel.Resource
{
    /// <summary>
    /// This class is intended to be used for a lazy approach to translate attribute-names to other languages.
    /// </summary>
    public class AttributeTranslate
    {
        /// <summary>
        /// Because these are const fields, C# copies each value into every assembly that uses it at
        /// compile time, so a changed value reaches other assemblies only after they are rebuilt.
        /// </summary>
        public const string ATT_PROPERTIES = "Properties";
        /// <summary>
        /// Constant names carry the uppercase ATT_ prefix, while each value holds the attribute
        /// text in mixed case without that prefix.
        /// </summary>
        public const string ATT_TOTLENGTH = "TotLength";
        public const string ATT_TOTWIDTH = "TotWidth";
        public const string ATT_TOTWEIGHT = "TotWeight";
        public const string ATT_TOTHEIGHT = "TotHeight";
        public const string ATT_THICKNESS = "Thickness";
        public const string ATT_MAXWEIGHT = "MaxWeight";
        public const string ATT_MAXLENGTH = "MaxLength";
        public const string ATT_MINLENGTH = "MinLength";
        public const string ATT_MAXHEIGHT = "MaxHeight";
        public const string ATT_MAXWIDTH = "MaxWidth";
        public const string ATT_CARGO = "Cargo";
        public const string ATT_PILE = "Pile";
        public const string ATT_LVLNR = "LvlNr";
        public const string ATT_LABEL = "Label";
        public const string ATT_WEIGHT = "Weight";
        public const string ATT_LENGTH = "Length";
        public const string ATT_WIDTH = "Width";
        public const string ATT_ROTATED = "Rotated";
        public const string ATT_DEADLINE = "Deadline";
        public const string ATT_FULLPLATEWIDTH = "FullPlateWidth";
        public const string ATT_ASSEMBLYGROUPORDER = "AssemblyGroupOrder";
        public const string ATT_TYPE = "Type";
        public const string ATT_TARGETWEIGHT = "TargetWeight";
        public const string ATT_WEIGHTPERSQUAREM = "WeightPerSquareM";
        public const string ATT_RA = "Ra";
        public const string ATT_RB = "Rb";
        public const string ATT_FRONTAXLELOAD = "FrontAxleLoad";
        public const string ATT_REARAXLELOAD = "RearAxleLoad";
        public const string ATT_AXLELOADS = "AxleLoads";
        public const string ATT_LOADPERAXLE = "LoadPerAxle";
        public const string ATT_REACTIONFORCE = "ReactionForce";
        public const string ATT_HEIGHT = "Height";
        public const string ATT_MAXAXLELOAD = "MaxAxleLoad";
        /// <summary>
        /// Its value is the MaxAxleLoad text plus the "_info" suffix, so the two names stay
        /// distinct and differ only by that ending.
        /// </summary>
        public const string ATT_MAXAXLELOAD_INFO = "MaxAxleLoad_info";
        public const string ATT_CONCRETELENGTH = "ConcreteLength";
    }
}

/*
 * Records a default surface finish, AsCast to begin with, plus optional top and bottom overrides.
 * DetermineTopFinish and DetermineBottomFinish return the override when it is set and fall back to
 * the default otherwise. All three are held as attributes of the finish element, and the explicit
 * IFinish methods set or clear each slot.
 */
using melrorio;
using melrorio.Xml;

namespace albelix.Xml {
  [xx_ElementName("finish")]
  public class Finish
    :xx_Element,
    IFinish
  {
    private  Finishes   m_default;
    /// <summary>
    /// null means no override for that face.
    /// </summary>
    private  Finishes?  m_top;
    private  Finishes?  m_bottom;

    public Finish() {
      m_default=Finishes.AsCast;
    }
    
    public Finishes Default {
      get { return m_default; }
      set { m_default=value; }
    }
    public Finishes? Top {
      get { return m_top; }
      set { m_top=value; }
    }
    public Finishes? Bottom {
      get { return m_bottom; }
      set { m_bottom=value; }
    }
    
    public Finishes DetermineTopFinish() {
      // For example, default Rough with no top gives Rough; after SetTopFairFaced it gives
      // FairFaced.
      Finishes finish=m_default;
      if (m_top.HasValue) finish=m_top.Value;
      return finish;
    }
    public Finishes DetermineBottomFinish() {
      Finishes finish=m_default;
      if (m_bottom.HasValue) finish=m_bottom.Value;
      return finish;
    }

    #region Override methods

    const string DEFAULT  ="default";
    const string TOP      ="top";
    const string BOTTOM   ="bottom";
    
    protected override void ReadAttributes(System.Xml.XmlReader reader) {
      // The current default is handed to ToEnum as its fallback value.
      m_default   = reader.GetAttribute(DEFAULT).ToEnum<Finishes>(m_default);
      m_top       = reader.GetAttribute(TOP).ToNullableEnum<Finishes>();
      m_bottom    = reader.GetAttribute(BOTTOM).ToNullableEnum<Finishes>();
    }
    protected override void WriteAttributes(System.Xml.XmlWriter writer) {
      // Enum names are written: the default always, top and bottom only when set, so a cleared
      // face is omitted.
      writer.WriteAttributeString(DEFAULT,m_default.ToString());
      if (m_top.HasValue) {
        writer.WriteAttributeString(TOP,m_top.Value.ToString());
      }
      if (m_bottom.HasValue) {
        writer.WriteAttributeString(BOTTOM,m_bottom.Value.ToString());
      }
    }
    /// <summary>
    /// Empty, so the element writes no child elements.
    /// </summary>
    protected override void WriteSubElements(System.Xml.XmlWriter writer) {
    }
    #endregion
    
    #region Explicit interface implementation

    #region IFinish

    /// <summary>
    /// These methods are reachable only through an IFinish reference, and each assigns one slot.
    /// </summary>
    void IFinish.SetDefaultAsCast() {
      m_default=Finishes.AsCast;
    }
    void IFinish.SetDefaultRough() {
      m_default=Finishes.Rough;
    }
    void IFinish.SetDefaultBrushed() {
      m_default=Finishes.Brushed;
    }
    void IFinish.SetDefaultFairFaced() {
      m_default=Finishes.FairFaced;
    }
    void IFinish.SetTopAsCast() {
      m_top=Finishes.AsCast;
    }
    void IFinish.SetTopRough() {
      m_top=Finishes.Rough;
    }
    void IFinish.SetTopBrushed() {
      m_top=Finishes.Brushed;
    }
    void IFinish.SetTopFairFaced() {
      m_top=Finishes.FairFaced;
    }
    /// <summary>
    /// Clearing makes DetermineTopFinish fall back to the default again.
    /// </summary>
    void IFinish.ClearTopFinish() {
      m_top=null;
    }
    bool IFinish.IsTopFinishSet() {
      return m_top.HasValue;
    }
    void IFinish.SetBottomAsCast() {
      m_bottom=Finishes.AsCast;
    }
    void IFinish.SetBottomRough() {
      m_bottom=Finishes.Rough;
    }
    void IFinish.SetBottomBrushed() {
      m_bottom=Finishes.Brushed;
    }
    void IFinish.SetBottomFairFaced() {
      m_bottom=Finishes.FairFaced;
    }
    void IFinish.ClearBottomFinish() {
      m_bottom=null;
    }
    bool IFinish.IsBottomFinishSet() {
      return m_bottom.HasValue;
    }
    #endregion
    #endregion
  }//Finish class
}//namespace albelix.Xml

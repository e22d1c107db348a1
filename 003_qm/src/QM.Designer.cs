/// <summary>
///Represents a strongly typed in-memory cache of data.
///</summary>
public partial class QM : global::System.Data.DataSet {
    public delegate void FILTERRowChangeEventHandler(object sender, FILTERRowChangeEvent e);
    
    public delegate void FREQUENCYRowChangeEventHandler(object sender, FREQUENCYRowChangeEvent e);
    
    public delegate void GROUPTYPERowChangeEventHandler(object sender, GROUPTYPERowChangeEvent e);
    
    public delegate void ISSUEATTACHMENTRowChangeEventHandler(object sender, ISSUEATTACHMENTRowChangeEvent e);
    
    public delegate void ISSUEHISTORYRowChangeEventHandler(object sender, ISSUEHISTORYRowChangeEvent e);
    
    public delegate void ISSUELOGRowChangeEventHandler(object sender, ISSUELOGRowChangeEvent e);
    
    public delegate void ISSUEREQUIREMENTRowChangeEventHandler(object sender, ISSUEREQUIREMENTRowChangeEvent e);
    
    public delegate void ISSUERowChangeEventHandler(object sender, ISSUERowChangeEvent e);
    
    public delegate void ISSUETYPERowChangeEventHandler(object sender, ISSUETYPERowChangeEvent e);
    
    public delegate void ISSUEWORKFLOWRowChangeEventHandler(object sender, ISSUEWORKFLOWRowChangeEvent e);
    
    public delegate void MODULESRowChangeEventHandler(object sender, MODULESRowChangeEvent e);
    
    public delegate void OPTIONSRowChangeEventHandler(object sender, OPTIONSRowChangeEvent e);
    
    public delegate void PLATFORMRowChangeEventHandler(object sender, PLATFORMRowChangeEvent e);
    
    public delegate void PROJECTGROUPUSERRowChangeEventHandler(object sender, PROJECTGROUPUSERRowChangeEvent e);
    
    public delegate void PROJECTRowChangeEventHandler(object sender, PROJECTRowChangeEvent e);
    
    public delegate void PROJECTUSERRowChangeEventHandler(object sender, PROJECTUSERRowChangeEvent e);
    
    public delegate void RELEASERowChangeEventHandler(object sender, RELEASERowChangeEvent e);
    
    public delegate void REQUIREMENTATTACHMENTRowChangeEventHandler(object sender, REQUIREMENTATTACHMENTRowChangeEvent e);
    
    public delegate void REQUIREMENTRowChangeEventHandler(object sender, REQUIREMENTRowChangeEvent e);
    
    public delegate void REQUIREMENTTESTRowChangeEventHandler(object sender, REQUIREMENTTESTRowChangeEvent e);
    
    public delegate void REQUIREMENTTYPERowChangeEventHandler(object sender, REQUIREMENTTYPERowChangeEvent e);
    
    public delegate void RESOLUTIONRowChangeEventHandler(object sender, RESOLUTIONRowChangeEvent e);
    
    public delegate void SCHEDULERowChangeEventHandler(object sender, SCHEDULERowChangeEvent e);
    
    public delegate void SEQUENCE1RowChangeEventHandler(object sender, SEQUENCE1RowChangeEvent e);
    
    public delegate void SEQUENCERowChangeEventHandler(object sender, SEQUENCERowChangeEvent e);
    
    public delegate void SEVERITYRowChangeEventHandler(object sender, SEVERITYRowChangeEvent e);
    
    public delegate void SMTPSETTINGRowChangeEventHandler(object sender, SMTPSETTINGRowChangeEvent e);
    
    public delegate void STATUSRowChangeEventHandler(object sender, STATUSRowChangeEvent e);
    
    public delegate void SYSTEMOBJECTRowChangeEventHandler(object sender, SYSTEMOBJECTRowChangeEvent e);
    
    public delegate void TESTATTACHMENTRowChangeEventHandler(object sender, TESTATTACHMENTRowChangeEvent e);
    
    public delegate void TESTGROUPRowChangeEventHandler(object sender, TESTGROUPRowChangeEvent e);
    
    public delegate void TESTISSUERowChangeEventHandler(object sender, TESTISSUERowChangeEvent e);
    
    public delegate void TESTRESULTRowChangeEventHandler(object sender, TESTRESULTRowChangeEvent e);
    
    public delegate void TESTRUNRESULTFILERowChangeEventHandler(object sender, TESTRUNRESULTFILERowChangeEvent e);
    
    public delegate void TESTRUNRowChangeEventHandler(object sender, TESTRUNRowChangeEvent e);
    
    public delegate void TESTRowChangeEventHandler(object sender, TESTRowChangeEvent e);
    
    public delegate void TESTSTEPRUNRowChangeEventHandler(object sender, TESTSTEPRUNRowChangeEvent e);
    
    public delegate void TESTSTEPRowChangeEventHandler(object sender, TESTSTEPRowChangeEvent e);
    
    public delegate void TESTTYPERowChangeEventHandler(object sender, TESTTYPERowChangeEvent e);
}

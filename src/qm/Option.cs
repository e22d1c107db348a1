/*
 * Reads and writes one options value, AUTOISSUECREATION, held in the first row of the OPTIONS
 * table through comm. Get selects the table and builds a fresh Option from that row. Update
 * selects the table again, edits the first row and sends only that one column back through
 * comm.Update.
 */
using System.Data;

namespace qm
{
  public class Option : DataItem
  {
    private int           autoIssueCreation;
    private QM            ds = new QM();
    //---- constructor
    public Option()
    {
      autoIssueCreation = 0;
    }
    public Option(int aICreation)
    {
      autoIssueCreation = aICreation;
    }
    /// <summary>
    /// Expects at least one OPTIONS row, since it reads index 0 with no count check; the new object
    /// receives this one's comm through SetDataCmd before it is returned.
    /// </summary>
    public Option Get()
    {
      Option option = null;
      comm.SelectDataSet(ds, false,
                                    new string[] { "*" }, 
                                    new string[] { "OPTIONS" }, 
                                    new string[] {  }, 
                                    new string[] {  }, 
                                    new string[] { },                                                                   
                                    "OPTIONS", true, true);
      option = new Option(ds.OPTIONS[0].AUTOISSUECREATION);
      option.SetDataCmd(comm);
      return option;
    }	
    // UPDATE METHODS
    public bool Update()
    {
      // Unlike Get, the result of SelectDataSet is assigned back to ds before the first row is
      // edited.
      ds = comm.SelectDataSet(ds, false,
                                    new string[] { "*" }, 
                                    new string[] { "OPTIONS" }, 
                                    new string[] {  }, 
                                    new string[] {  }, 
                                    new string[] {  },                                         
                                    "OPTIONS", true, true);
      
      DataRow drow = ds.OPTIONS[0];
      drow.BeginEdit();
      drow["AUTOISSUECREATION"] = autoIssueCreation;
      drow.EndEdit();
      // Returns true for any affected-row count above zero, and false for zero or a negative
      // count.
      if(comm.Update(ds, "OPTIONS",
                                     new string[] { "AUTOISSUECREATION" }, 
                                     new string[] {""}, 
                                     new string[] {}, 
                                     new string[] {},
                                     true, true) > 0)
      {
        return true;
      }
      else
      {
        return false;
      }
    }

    public int AutoIssueCreation
    {
      get
      {
        return autoIssueCreation;
      }
      set
      {
        autoIssueCreation = value;
      }
    }
    }
}

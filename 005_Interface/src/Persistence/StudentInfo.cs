/*
 * Wraps a student's basic and extended data on jsonBase with an id and a check status. It also
 * carries two relationship lists, which the constructor creates and adds to the base IgnoreList.
 */
using System.Collections.Generic;

namespace Interface.Persistence
{
  public class StudentInfo : jsonBase
  {
    private long _id;

    private Student_Basic _basic;

    private Student_Ext _ext;

    private string _check_status;

    /// <summary>
    /// Parent ids in this list are held as strings.
    /// </summary>
    private List<string> _oldRelationship_parentID_list;

    private List<Relationship> _relationshipList;

    public long id
    {
      get
      {
        return this._id;
      }
      set
      {
        this._id = value;
      }
    }

    public Student_Basic basic
    {
      get
      {
        return this._basic;
      }
      set
      {
        this._basic = value;
      }
    }

    public Student_Ext ext
    {
      get
      {
        return this._ext;
      }
      set
      {
        this._ext = value;
      }
    }

    public string check_status
    {
      get
      {
        return this._check_status;
      }
      set
      {
        this._check_status = value;
      }
    }

    public List<string> oldRelationship_parentID_list
    {
      get
      {
        return this._oldRelationship_parentID_list;
      }
      set
      {
        this._oldRelationship_parentID_list = value;
      }
    }

    public List<Relationship> relationshipList
    {
      get
      {
        return this._relationshipList;
      }
      set
      {
        this._relationshipList = value;
      }
    }

    /// <summary>
    /// Both lists are created here, so a new instance has empty, non-null lists, though a caller
    /// can still assign null through the setters. Their names go into IgnoreList via nameof, which
    /// stays correct if the properties are renamed. basic and ext are not created here and start
    /// null.
    /// </summary>
    public StudentInfo()
    {
      this.oldRelationship_parentID_list = new List<string>();
      this.relationshipList = new List<Relationship>();
      base.IgnoreList.Add(nameof (oldRelationship_parentID_list));
      base.IgnoreList.Add(nameof (relationshipList));
    }
  }
}

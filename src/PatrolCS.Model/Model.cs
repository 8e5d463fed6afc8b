/*
 * Declares mutable record classes, one for each kind of stored row. Each is a set of public
 * properties that read and write a private field with no checks, defaults or side effects, so
 * properties may be set in any order and read back unchanged. The classes link only through key
 * values that share a name or a type. An int? PlanID ties planinfo to its day, time-section, team
 * and user rows. An int? RouteID runs through routes, plans, checkpoints and records, and a string
 * MeterID ties meters to metersfinger, routemeters and origin. Every class carries [Serializable],
 * so binary formatters write the private fields by name, and renaming a field changes the
 * serialized form.
 */
using System;

namespace PatrolCS.Model
{

    #region menufunctioninfo

    /// <summary>
    /// menufunctioninfo 的摘要说明。
    /// </summary>
    [Serializable]
    public class menufunctioninfo
    {
        /// <summary>
        /// All six fields are nullable or reference types, so a new instance reports a null ID
        /// rather than 0. Callers must treat null as "not set" before using these values as keys or
        /// in arithmetic.
        /// </summary>
        private int? _id;
        private string _funcname;
        private string _buttonid;
        private string _jsfuncname;
        /// <summary>
        /// MenuID is int?, the same type as menuinfo.ID, so the two compare without conversion.
        /// Between two int? values, == is true when both are null and false when only one is, while
        /// &lt;, &gt;, &lt;= and &gt;= all return false if either side is null.
        /// </summary>
        private int? _menuid;
        private string _iconcls;

        /// <summary>
        /// The empty constructor leaves every field null. Binary formatters rebuild [Serializable]
        /// objects without running constructors, so setup code added here would not run for
        /// deserialized copies.
        /// </summary>
        public menufunctioninfo()
        { }

        /// <summary>
        /// ID
        /// </summary>
        public int? ID
        {
            // The setter stores the value as given, including null, zero or a negative number, and
            // the getter returns exactly that value; no lookup or check ever happens inside this
            // property.
            set { _id = value; }
            get { return _id; }
        }

        /// <summary>
        /// FuncName
        /// </summary>
        public string FuncName
        {
            set { _funcname = value; }
            get { return _funcname; }
        }

        /// <summary>
        /// ButtonID
        /// </summary>
        public string ButtonID
        {
            set { _buttonid = value; }
            get { return _buttonid; }
        }

        /// <summary>
        /// JSFuncName
        /// </summary>
        public string JSFuncName
        {
            set { _jsfuncname = value; }
            get { return _jsfuncname; }
        }

        /// <summary>
        /// MenuID
        /// </summary>
        public int? MenuID
        {
            set { _menuid = value; }
            get { return _menuid; }
        }

        /// <summary>
        /// IconCls
        /// </summary>
        public string IconCls
        {
            set { _iconcls = value; }
            get { return _iconcls; }
        }

    }
    #endregion

    #region menuinfo

    /// <summary>
    /// menuinfo 的摘要说明。
    /// </summary>
    [Serializable]
    public class menuinfo
    {
        /// <summary>
        /// ParentID has the same int? type as ID, so one menu row can hold another row's ID.
        /// Nothing here stops a row naming its own ID or a chain that loops back, so any walk up
        /// the ParentID values must track the IDs it has visited to be sure it ends.
        /// </summary>
        private int? _id;
        private string _menuname;
        /// <summary>
        /// MenuType is an open int?: any integer or null is accepted. Code that branches on it must
        /// handle values it does not list, since this class never narrows them.
        /// </summary>
        private int? _menutype;
        private int? _parentid;
        private string _iconcls;
        private string _url;

        public menuinfo()
        { }

        /// <summary>
        /// ID
        /// </summary>
        public int? ID
        {
            set { _id = value; }
            get { return _id; }
        }

        /// <summary>
        /// MenuName
        /// </summary>
        public string MenuName
        {
            set { _menuname = value; }
            get { return _menuname; }
        }

        /// <summary>
        /// MenuType
        /// </summary>
        public int? MenuType
        {
            set { _menutype = value; }
            get { return _menutype; }
        }

        /// <summary>
        /// ParentID
        /// </summary>
        public int? ParentID
        {
            set { _parentid = value; }
            get { return _parentid; }
        }

        /// <summary>
        /// IconCls
        /// </summary>
        public string IconCls
        {
            set { _iconcls = value; }
            get { return _iconcls; }
        }

        /// <summary>
        /// Url
        /// </summary>
        public string Url
        {
            // Url is stored as the raw string with no trimming or format check, so an empty string
            // and null stay two different values for callers.
            set { _url = value; }
            get { return _url; }
        }

    }
    #endregion

    #region meters

    /// <summary>
    /// meters 的摘要说明。
    /// </summary>
    [Serializable]
    public class meters
    {
        /// <summary>
        /// meters holds two identifiers of different types: ID is int? while MeterID is a string.
        /// metersfinger, routemeters and origin all refer to a row through the string MeterID, not
        /// through ID, so a lookup from those classes must match on MeterID.
        /// </summary>
        private int? _id;
        private string _devicerealid;
        private string _meterid;
        /// <summary>
        /// RouteID is int?, matching route.RouteID. routemeters also pairs a RouteID with a
        /// MeterID, and nothing in either class keeps the two sources in agreement when one is
        /// changed.
        /// </summary>
        private int? _routeid;
        private string _sn;
        private string _metertype;
        private string _comments;
        /// <summary>
        /// TimeZone is a plain int? with no range enforced; this class applies no conversion with
        /// it when Time values elsewhere are set or read.
        /// </summary>
        private int? _timezone;
        private string _companyname;
        private string _shortname;
        private string _meterimg;
        /// <summary>
        /// UserCardID is int?, whereas origin.CardID and photos.UserCard are strings, so matching
        /// them needs a conversion. For example, 1024 converts to the string "1024", and a stored
        /// string with a leading zero such as "01024" would not be equal to that result.
        /// </summary>
        private int? _usercardid;

        public meters()
        { }

        /// <summary>
        /// ID
        /// </summary>
        public int? ID
        {
            set { _id = value; }
            get { return _id; }
        }

        /// <summary>
        /// DeviceRealID
        /// </summary>
        public string DeviceRealID
        {
            // DeviceRealID and SN are strings kept as given; this class neither trims nor compares
            // them, so two instances may carry the same value without any error.
            set { _devicerealid = value; }
            get { return _devicerealid; }
        }

        /// <summary>
        /// MeterID
        /// </summary>
        public string MeterID
        {
            set { _meterid = value; }
            get { return _meterid; }
        }

        /// <summary>
        /// RouteID
        /// </summary>
        public int? RouteID
        {
            set { _routeid = value; }
            get { return _routeid; }
        }

        /// <summary>
        /// SN
        /// </summary>
        public string SN
        {
            set { _sn = value; }
            get { return _sn; }
        }

        /// <summary>
        /// MeterType
        /// </summary>
        public string MeterType
        {
            set { _metertype = value; }
            get { return _metertype; }
        }

        /// <summary>
        /// Comments
        /// </summary>
        public string Comments
        {
            set { _comments = value; }
            get { return _comments; }
        }

        /// <summary>
        /// TimeZone
        /// </summary>
        public int? TimeZone
        {
            set { _timezone = value; }
            get { return _timezone; }
        }

        /// <summary>
        /// CompanyName
        /// </summary>
        public string CompanyName
        {
            set { _companyname = value; }
            get { return _companyname; }
        }

        /// <summary>
        /// ShortName
        /// </summary>
        public string ShortName
        {
            set { _shortname = value; }
            get { return _shortname; }
        }

        /// <summary>
        /// MeterImg
        /// </summary>
        public string MeterImg
        {
            set { _meterimg = value; }
            get { return _meterimg; }
        }

        /// <summary>
        /// UserCardID
        /// </summary>
        public int? UserCardID
        {
            set { _usercardid = value; }
            get { return _usercardid; }
        }
    }
    #endregion

    #region metersfinger

    /// <summary>
    /// metersfinger 的摘要说明。
    /// </summary>
    [Serializable]
    public class metersfinger
    {
        /// <summary>
        /// metersfinger pairs a string MeterID with an int? FingerDataID. Nothing here rejects a
        /// second row with the same pair, so duplicates must be filtered by whatever stores or
        /// reads these records.
        /// </summary>
        private int? _id;
        private string _meterid;
        private int? _fingerdataid;

        /// <summary>
        /// With all three fields nullable, a new metersfinger reads as null throughout until its
        /// properties are set.
        /// </summary>
        public metersfinger()
        { }

        /// <summary>
        /// ID
        /// </summary>
        public int? ID
        {
            set { _id = value; }
            get { return _id; }
        }

        /// <summary>
        /// MeterID
        /// </summary>
        public string MeterID
        {
            set { _meterid = value; }
            get { return _meterid; }
        }

        /// <summary>
        /// FingerDataID
        /// </summary>
        public int? FingerDataID
        {
            set { _fingerdataid = value; }
            get { return _fingerdataid; }
        }

    }
    #endregion

    #region operators

    /// <summary>
    /// operators 的摘要说明。
    /// </summary>
    [Serializable]
    public class operators
    {
        /// <summary>
        /// OperatorID and CreatorID share the int? type, so a CreatorID compares directly with
        /// another row's OperatorID. A null CreatorID compares unequal to every non-null ID, and
        /// two null values compare equal under ==.
        /// </summary>
        private int? _operatorid;
        private string _operatorname;
        private string _password;
        /// <summary>
        /// OperatorCate is an int? with no bound; any value, including negatives, is stored as
        /// given, and code reading it must handle values it does not expect.
        /// </summary>
        private int? _operatorcate;
        private int? _creatorid;
        private string _remarks;

        public operators()
        { }

        /// <summary>
        /// OperatorID
        /// </summary>
        public int? OperatorID
        {
            set { _operatorid = value; }
            get { return _operatorid; }
        }

        /// <summary>
        /// OperatorName
        /// </summary>
        public string OperatorName
        {
            set { _operatorname = value; }
            get { return _operatorname; }
        }

        /// <summary>
        /// PassWord
        /// </summary>
        public string PassWord
        {
            set { _password = value; }
            get { return _password; }
        }

        /// <summary>
        /// OperatorCate
        /// </summary>
        public int? OperatorCate
        {
            set { _operatorcate = value; }
            get { return _operatorcate; }
        }

        /// <summary>
        /// CreatorID
        /// </summary>
        public int? CreatorID
        {
            set { _creatorid = value; }
            get { return _creatorid; }
        }

        /// <summary>
        /// Remarks
        /// </summary>
        public string Remarks
        {
            set { _remarks = value; }
            get { return _remarks; }
        }

    }
    #endregion

    #region operatorteam

    /// <summary>
    /// operatorteam 的摘要说明。
    /// </summary>
    [Serializable]
    public class operatorteam
    {
        /// <summary>
        /// ParentID has the same int? type as OperatorTeamID. Because this class holds no list of
        /// teams, a null ParentID and a ParentID naming a team that does not exist look the same
        /// here.
        /// </summary>
        private int? _operatorteamid;
        private string _operatorteamname;
        private int? _parentid;
        /// <summary>
        /// Orders is int?, and the default comparer for int? puts null before every number. So
        /// Orders values 3, null and 1, sorted ascending, come out as null, 1, 3.
        /// </summary>
        private int? _orders;

        public operatorteam()
        { }

        /// <summary>
        /// OperatorTeamID
        /// </summary>
        public int? OperatorTeamID
        {
            set { _operatorteamid = value; }
            get { return _operatorteamid; }
        }

        /// <summary>
        /// OperatorTeamName
        /// </summary>
        public string OperatorTeamName
        {
            set { _operatorteamname = value; }
            get { return _operatorteamname; }
        }

        /// <summary>
        /// ParentID
        /// </summary>
        public int? ParentID
        {
            set { _parentid = value; }
            get { return _parentid; }
        }

        /// <summary>
        /// Orders
        /// </summary>
        public int? Orders
        {
            set { _orders = value; }
            get { return _orders; }
        }

    }
    #endregion

    #region optiongroup

    /// <summary>
    /// optiongroup 的摘要说明。
    /// </summary>
    [Serializable]
    public class optiongroup
    {
        /// <summary>
        /// optiongroup holds only int? values. OptionItemID matches optionitems.OptionItemID in
        /// name and type, so the two join without conversion.
        /// </summary>
        private int? _optiongroupid;
        private int? _optionitemid;
        /// <summary>
        /// OptionID and OptionGroupID are separate int? values with no link enforced between them;
        /// setting one never changes the other.
        /// </summary>
        private int? _optionid;
        private int? _orders;

        public optiongroup()
        { }

        /// <summary>
        /// OptionGroupID
        /// </summary>
        public int? OptionGroupID
        {
            set { _optiongroupid = value; }
            get { return _optiongroupid; }
        }

        /// <summary>
        /// OptionItemID
        /// </summary>
        public int? OptionItemID
        {
            set { _optionitemid = value; }
            get { return _optionitemid; }
        }

        /// <summary>
        /// OptionID
        /// </summary>
        public int? OptionID
        {
            set { _optionid = value; }
            get { return _optionid; }
        }

        /// <summary>
        /// Orders
        /// </summary>
        public int? Orders
        {
            set { _orders = value; }
            get { return _orders; }
        }

    }
    #endregion

    #region optionitems

    /// <summary>
    /// optionitems 的摘要说明。
    /// </summary>
    [Serializable]
    public class optionitems
    {
        /// <summary>
        /// The name property is spelled OPtionItemName with a capital P. Code that maps by property
        /// name, such as reflection or data binding, must use that exact spelling or the value will
        /// not be found.
        /// </summary>
        private int? _optionitemid;
        private string _optionitemname;
        private string _comments;

        public optionitems()
        { }

        /// <summary>
        /// OptionItemID
        /// </summary>
        public int? OptionItemID
        {
            set { _optionitemid = value; }
            get { return _optionitemid; }
        }

        /// <summary>
        /// OPtionItemName
        /// </summary>
        public string OPtionItemName
        {
            set { _optionitemname = value; }
            get { return _optionitemname; }
        }

        /// <summary>
        /// Comments
        /// </summary>
        public string Comments
        {
            set { _comments = value; }
            get { return _comments; }
        }

    }
    #endregion

    #region optionsinroute

    /// <summary>
    /// optionsinroute 的摘要说明。
    /// </summary>
    [Serializable]
    public class optionsinroute
    {
        /// <summary>
        /// ItemOptionID reverses the word order of OptionItemID used in optiongroup and
        /// optionitems. Mapping by property name will not pair them, so any join must name both
        /// properties explicitly.
        /// </summary>
        private int? _optionsinrouteid;
        private int? _itemoptionid;
        private int? _routeid;

        public optionsinroute()
        { }

        /// <summary>
        /// OptionsInRouteID
        /// </summary>
        public int? OptionsInRouteID
        {
            set { _optionsinrouteid = value; }
            get { return _optionsinrouteid; }
        }

        /// <summary>
        /// ItemOptionID
        /// </summary>
        public int? ItemOptionID
        {
            set { _itemoptionid = value; }
            get { return _itemoptionid; }
        }

        /// <summary>
        /// RouteID
        /// </summary>
        public int? RouteID
        {
            set { _routeid = value; }
            get { return _routeid; }
        }

    }
    #endregion

    #region origin

    /// <summary>
    /// origin 的摘要说明。
    /// </summary>
    [Serializable]
    public class origin
    {
        /// <summary>
        /// origin is the widest record here, with twenty-one fields that are all nullable or
        /// reference types. An instance can be partly filled, and every property not yet set reads
        /// as null.
        /// </summary>
        private string _unsionid;
        private int? _originid;
        private string _cardid;
        private string _patrolman;
        /// <summary>
        /// Time is DateTime?, so whatever Kind the caller's value carries is kept unchanged. Under
        /// the default comparer a null Time sorts before every date.
        /// </summary>
        private DateTime? _time;
        /// <summary>
        /// ExceptionID is a string here, while routeexceptions.ExceptionID is int?, so joining them
        /// needs a parse: int.Parse("7") gives 7. int.Parse throws on null and on an empty string,
        /// so both must be handled first.
        /// </summary>
        private string _exceptionid;
        private string _meterid;
        /// <summary>
        /// RouteID is int? here, while origindata.RouteID and photos.RouteID are double?. Copying
        /// from this class into those needs no cast, but copying back does.
        /// </summary>
        private int? _routeid;
        private int? _machineindex;
        private string _comments;
        /// <summary>
        /// UserID is double?, not int?. An integer stored here is exact up to 2^53, and getting it
        /// back needs an explicit cast: (int)42.0 gives 42, while 42.7 would truncate to 42.
        /// </summary>
        private double? _userid;
        /// <summary>
        /// p1 to p4 are four string slots and Au1 to Au4 four int? slots, each stored and returned
        /// unchanged. Nothing here links a p slot to the Au slot with the same number.
        /// </summary>
        private string _p1;
        private string _p2;
        private string _p3;
        private string _p4;
        private int? _au1;
        private int? _au2;
        private int? _au3;
        private int? _au4;
        /// <summary>
        /// isAgent is int?, not bool, so 0, 1, any other integer or null are all stored as given.
        /// Tests written as == 1 and as != 0 give different answers for a value like 2.
        /// </summary>
        private int? _isagent;
        /// <summary>
        /// BatchNo is the one field origin has that origin_old lacks. Copying an origin into an
        /// origin_old property by property drops it, and copying back leaves BatchNo null.
        /// </summary>
        private int? _batchno;

        /// <summary>
        /// Like the other constructors here it sets nothing, so all twenty-one properties start at
        /// null.
        /// </summary>
        public origin()
        { }

        /// <summary>
        /// UnsionID
        /// </summary>
        public string UnsionID
        {
            set { _unsionid = value; }
            get { return _unsionid; }
        }

        /// <summary>
        /// OriginID
        /// </summary>
        public int? OriginID
        {
            set { _originid = value; }
            get { return _originid; }
        }

        /// <summary>
        /// CardID
        /// </summary>
        public string CardID
        {
            set { _cardid = value; }
            get { return _cardid; }
        }

        /// <summary>
        /// PatrolMan
        /// </summary>
        public string PatrolMan
        {
            set { _patrolman = value; }
            get { return _patrolman; }
        }

        /// <summary>
        /// Time
        /// </summary>
        public DateTime? Time
        {
            set { _time = value; }
            get { return _time; }
        }

        /// <summary>
        /// ExceptionID
        /// </summary>
        public string ExceptionID
        {
            set { _exceptionid = value; }
            get { return _exceptionid; }
        }

        /// <summary>
        /// MeterID
        /// </summary>
        public string MeterID
        {
            set { _meterid = value; }
            get { return _meterid; }
        }

        /// <summary>
        /// RouteID
        /// </summary>
        public int? RouteID
        {
            set { _routeid = value; }
            get { return _routeid; }
        }

        /// <summary>
        /// MachineIndex
        /// </summary>
        public int? MachineIndex
        {
            set { _machineindex = value; }
            get { return _machineindex; }
        }

        /// <summary>
        /// Comments
        /// </summary>
        public string Comments
        {
            set { _comments = value; }
            get { return _comments; }
        }

        /// <summary>
        /// UserID
        /// </summary>
        public double? UserID
        {
            set { _userid = value; }
            get { return _userid; }
        }

        /// <summary>
        /// p1
        /// </summary>
        public string p1
        {
            set { _p1 = value; }
            get { return _p1; }
        }

        /// <summary>
        /// p2
        /// </summary>
        public string p2
        {
            set { _p2 = value; }
            get { return _p2; }
        }

        /// <summary>
        /// p3
        /// </summary>
        public string p3
        {
            set { _p3 = value; }
            get { return _p3; }
        }

        /// <summary>
        /// p4
        /// </summary>
        public string p4
        {
            set { _p4 = value; }
            get { return _p4; }
        }

        /// <summary>
        /// Au1
        /// </summary>
        public int? Au1
        {
            set { _au1 = value; }
            get { return _au1; }
        }

        /// <summary>
        /// Au2
        /// </summary>
        public int? Au2
        {
            set { _au2 = value; }
            get { return _au2; }
        }

        /// <summary>
        /// Au3
        /// </summary>
        public int? Au3
        {
            set { _au3 = value; }
            get { return _au3; }
        }

        /// <summary>
        /// Au4
        /// </summary>
        public int? Au4
        {
            set { _au4 = value; }
            get { return _au4; }
        }

        /// <summary>
        /// isAgent
        /// </summary>
        public int? isAgent
        {
            set { _isagent = value; }
            get { return _isagent; }
        }

        /// <summary>
        /// BatchNo
        /// </summary>
        public int? BatchNo
        {
            set { _batchno = value; }
            get { return _batchno; }
        }

    }
    #endregion

    #region origin_old

    /// <summary>
    /// origin_old 的摘要说明。
    /// </summary>
    [Serializable]
    public class origin_old
    {
        /// <summary>
        /// origin_old repeats origin's fields, names and types one for one, except for BatchNo, so
        /// the same null rules apply. The two are distinct classes: one cannot be cast to the
        /// other, and values must be copied property by property.
        /// </summary>
        private string _unsionid;
        private int? _originid;
        private string _cardid;
        private string _patrolman;
        private DateTime? _time;
        private string _exceptionid;
        private string _meterid;
        private int? _routeid;
        private int? _machineindex;
        private string _comments;
        /// <summary>
        /// UserID keeps the double? type used in origin, so values move between the two classes
        /// without conversion or loss.
        /// </summary>
        private double? _userid;
        private string _p1;
        private string _p2;
        private string _p3;
        private string _p4;
        private int? _au1;
        private int? _au2;
        private int? _au3;
        private int? _au4;
        /// <summary>
        /// isAgent keeps the int? form used by origin, so a value of 2 or null carries over as is.
        /// </summary>
        private int? _isagent;

        public origin_old()
        { }

        /// <summary>
        /// UnsionID
        /// </summary>
        public string UnsionID
        {
            set { _unsionid = value; }
            get { return _unsionid; }
        }

        /// <summary>
        /// OriginID
        /// </summary>
        public int? OriginID
        {
            set { _originid = value; }
            get { return _originid; }
        }

        /// <summary>
        /// CardID
        /// </summary>
        public string CardID
        {
            set { _cardid = value; }
            get { return _cardid; }
        }

        /// <summary>
        /// PatrolMan
        /// </summary>
        public string PatrolMan
        {
            set { _patrolman = value; }
            get { return _patrolman; }
        }

        /// <summary>
        /// Time
        /// </summary>
        public DateTime? Time
        {
            set { _time = value; }
            get { return _time; }
        }

        /// <summary>
        /// ExceptionID
        /// </summary>
        public string ExceptionID
        {
            set { _exceptionid = value; }
            get { return _exceptionid; }
        }

        /// <summary>
        /// MeterID
        /// </summary>
        public string MeterID
        {
            set { _meterid = value; }
            get { return _meterid; }
        }

        /// <summary>
        /// RouteID
        /// </summary>
        public int? RouteID
        {
            set { _routeid = value; }
            get { return _routeid; }
        }

        /// <summary>
        /// MachineIndex
        /// </summary>
        public int? MachineIndex
        {
            set { _machineindex = value; }
            get { return _machineindex; }
        }

        /// <summary>
        /// Comments
        /// </summary>
        public string Comments
        {
            set { _comments = value; }
            get { return _comments; }
        }

        /// <summary>
        /// UserID
        /// </summary>
        public double? UserID
        {
            set { _userid = value; }
            get { return _userid; }
        }

        /// <summary>
        /// p1
        /// </summary>
        public string p1
        {
            set { _p1 = value; }
            get { return _p1; }
        }

        /// <summary>
        /// p2
        /// </summary>
        public string p2
        {
            set { _p2 = value; }
            get { return _p2; }
        }

        /// <summary>
        /// p3
        /// </summary>
        public string p3
        {
            set { _p3 = value; }
            get { return _p3; }
        }

        /// <summary>
        /// p4
        /// </summary>
        public string p4
        {
            set { _p4 = value; }
            get { return _p4; }
        }

        /// <summary>
        /// Au1
        /// </summary>
        public int? Au1
        {
            set { _au1 = value; }
            get { return _au1; }
        }

        /// <summary>
        /// Au2
        /// </summary>
        public int? Au2
        {
            set { _au2 = value; }
            get { return _au2; }
        }

        /// <summary>
        /// Au3
        /// </summary>
        public int? Au3
        {
            set { _au3 = value; }
            get { return _au3; }
        }

        /// <summary>
        /// Au4
        /// </summary>
        public int? Au4
        {
            set { _au4 = value; }
            get { return _au4; }
        }

        /// <summary>
        /// isAgent
        /// </summary>
        public int? isAgent
        {
            set { _isagent = value; }
            get { return _isagent; }
        }

    }
    #endregion

    #region origindata

    /// <summary>
    /// origindata 的摘要说明。
    /// </summary>
    [Serializable]
    public class origindata
    {
        /// <summary>
        /// origindata carries a string UnsionID, the same name and type as in origin. Its RouteID
        /// is double? rather than the int? used by route. Assigning an int? to it widens
        /// implicitly, but reading it back into an int? needs an explicit cast.
        /// </summary>
        private string _unsionid;
        private double? _routeid;
        /// <summary>
        /// ItemID is the only int? here; it compares directly with other int? keys, unlike the
        /// double? RouteID beside it.
        /// </summary>
        private int? _itemid;
        /// <summary>
        /// PatrolData is double?, so fractions are kept, but as binary floating point. A value like
        /// 0.1 is stored approximately, and equality after arithmetic can fail: 0.1 + 0.2 == 0.3 is
        /// false.
        /// </summary>
        private double? _patroldata;

        public origindata()
        { }

        /// <summary>
        /// UnsionID
        /// </summary>
        public string UnsionID
        {
            set { _unsionid = value; }
            get { return _unsionid; }
        }

        /// <summary>
        /// RouteID
        /// </summary>
        public double? RouteID
        {
            set { _routeid = value; }
            get { return _routeid; }
        }

        /// <summary>
        /// ItemID
        /// </summary>
        public int? ItemID
        {
            set { _itemid = value; }
            get { return _itemid; }
        }

        /// <summary>
        /// PatrolData
        /// </summary>
        public double? PatrolData
        {
            set { _patroldata = value; }
            get { return _patroldata; }
        }

    }
    #endregion

    #region origindata_old

    /// <summary>
    /// origindata_old 的摘要说明。
    /// </summary>
    [Serializable]
    public class origindata_old
    {
        /// <summary>
        /// origindata_old has the same four fields and types as origindata, but the two are
        /// distinct types. A list of one cannot be used as a list of the other without copying each
        /// value.
        /// </summary>
        private string _unsionid;
        /// <summary>
        /// RouteID is double? here as well, so the same cast rules apply when it is compared with
        /// int? route keys.
        /// </summary>
        private double? _routeid;
        private int? _itemid;
        private double? _patroldata;

        public origindata_old()
        { }

        /// <summary>
        /// UnsionID
        /// </summary>
        public string UnsionID
        {
            set { _unsionid = value; }
            get { return _unsionid; }
        }

        /// <summary>
        /// RouteID
        /// </summary>
        public double? RouteID
        {
            set { _routeid = value; }
            get { return _routeid; }
        }

        /// <summary>
        /// ItemID
        /// </summary>
        public int? ItemID
        {
            set { _itemid = value; }
            get { return _itemid; }
        }

        /// <summary>
        /// PatrolData
        /// </summary>
        public double? PatrolData
        {
            set { _patroldata = value; }
            get { return _patroldata; }
        }

    }
    #endregion

    #region patrolrecordpictures

    /// <summary>
    /// patrolrecordpictures 的摘要说明。
    /// </summary>
    [Serializable]
    public class patrolrecordpictures
    {
        /// <summary>
        /// Unlike most classes here, OriginPicID and TakeTime are not nullable. A new instance
        /// reads 0 and DateTime.MinValue rather than null, so an unset value cannot be told apart
        /// from a real zero ID.
        /// </summary>
        private int _originpicid;
        /// <summary>
        /// UnsionID has the same name and string type as in origin and origindata, so values
        /// compare with ordinal or culture string rules as the caller chooses.
        /// </summary>
        private string _unsionid;
        private string _picturename;
        /// <summary>
        /// DeviceID is a string here, while photos.DeviceID is double? and receiveevent.DeviceID is
        /// int?. Comparing across them needs a conversion, for example 8 to "8".
        /// </summary>
        private string _deviceid;
        /// <summary>
        /// Storing a DateTime? from another class here needs .Value or a cast, and both throw
        /// InvalidOperationException when that source value is null.
        /// </summary>
        private DateTime _taketime;

        public patrolrecordpictures()
        { }

        /// <summary>
        /// OriginPicID
        /// </summary>
        public int OriginPicID
        {
            // The setter accepts any int, including 0 and negatives. With no null available, code
            // that must know whether an ID was assigned has to track that separately.
            set { _originpicid = value; }
            get { return _originpicid; }
        }

        /// <summary>
        /// UnsionID
        /// </summary>
        public string UnsionID
        {
            set { _unsionid = value; }
            get { return _unsionid; }
        }

        /// <summary>
        /// PictureName
        /// </summary>
        public string PictureName
        {
            set { _picturename = value; }
            get { return _picturename; }
        }

        /// <summary>
        /// DeviceID
        /// </summary>
        public string DeviceID
        {
            set { _deviceid = value; }
            get { return _deviceid; }
        }

        /// <summary>
        /// TakeTime
        /// </summary>
        public DateTime TakeTime
        {
            set { _taketime = value; }
            get { return _taketime; }
        }

    }
    #endregion

    #region patrolteam

    /// <summary>
    /// patrolteam 的摘要说明。
    /// </summary>
    [Serializable]
    public class patrolteam
    {
        /// <summary>
        /// patrolteam has the same ParentID and Orders pattern as operatorteam: int? values with no
        /// check that a parent exists or that the chain ends.
        /// </summary>
        private int? _teamid;
        private string _teamname;
        private int? _parentid;
        private int? _orders;
        /// <summary>
        /// Remark is spelled in the singular here, while operators and meters use Remarks and
        /// Comments; name-based mapping must use each class's own spelling.
        /// </summary>
        private string _remark;

        public patrolteam()
        { }

        /// <summary>
        /// TeamID
        /// </summary>
        public int? TeamID
        {
            set { _teamid = value; }
            get { return _teamid; }
        }

        /// <summary>
        /// TeamName
        /// </summary>
        public string TeamName
        {
            set { _teamname = value; }
            get { return _teamname; }
        }

        /// <summary>
        /// ParentID
        /// </summary>
        public int? ParentID
        {
            set { _parentid = value; }
            get { return _parentid; }
        }

        /// <summary>
        /// Orders
        /// </summary>
        public int? Orders
        {
            set { _orders = value; }
            get { return _orders; }
        }

        /// <summary>
        /// Remark
        /// </summary>
        public string Remark
        {
            set { _remark = value; }
            get { return _remark; }
        }

    }
    #endregion

    #region patrolteammember

    /// <summary>
    /// patrolteammember 的摘要说明。
    /// </summary>
    [Serializable]
    public class patrolteammember
    {
        /// <summary>
        /// PatrolTeamID matches patrolteam.TeamID in type but not in name. CardID here is int?,
        /// while origin.CardID is a string, so matching them needs a conversion such as 15 to "15".
        /// </summary>
        private int? _patrolteammemberid;
        private int? _patrolteamid;
        /// <summary>
        /// Orders is int? and sorts nulls first under the default comparer; two members with equal
        /// Orders keep no fixed order unless the sort used is stable.
        /// </summary>
        private int? _orders;
        private int? _cardid;

        public patrolteammember()
        { }

        /// <summary>
        /// PatrolTeamMemberID
        /// </summary>
        public int? PatrolTeamMemberID
        {
            set { _patrolteammemberid = value; }
            get { return _patrolteammemberid; }
        }

        /// <summary>
        /// PatrolTeamID
        /// </summary>
        public int? PatrolTeamID
        {
            set { _patrolteamid = value; }
            get { return _patrolteamid; }
        }

        /// <summary>
        /// Orders
        /// </summary>
        public int? Orders
        {
            set { _orders = value; }
            get { return _orders; }
        }

        /// <summary>
        /// CardID
        /// </summary>
        public int? CardID
        {
            set { _cardid = value; }
            get { return _cardid; }
        }

    }
    #endregion

    #region photos

    /// <summary>
    /// photos 的摘要说明。
    /// </summary>
    [Serializable]
    public class photos
    {
        /// <summary>
        /// photos spells its key UnionID, whereas origin, origindata and patrolrecordpictures use
        /// UnsionID. Code that maps properties by name will treat them as different columns.
        /// </summary>
        private string _unionid;
        /// <summary>
        /// OriginID, DeviceID and RouteID are double? here but int? in origin, receiveevent and
        /// route. An int? assigned to them widens without a cast, and going back needs an explicit
        /// cast that drops any fraction: 12.9 becomes 12.
        /// </summary>
        private double? _originid;
        private double? _deviceid;
        /// <summary>
        /// SpotCard and UserCard are strings, while meters.UserCardID and patrolteammember.CardID
        /// are int?, so a match needs the same kind of conversion noted there.
        /// </summary>
        private string _spotcard;
        private string _usercard;
        /// <summary>
        /// CameraTime is DateTime? and TakeTime in patrolrecordpictures is plain DateTime, so
        /// moving a value between them needs .Value, which throws on null.
        /// </summary>
        private DateTime? _cameratime;
        private string _sourcename;
        /// <summary>
        /// SourceName and FileName are plain strings. This class neither joins nor checks them as
        /// file paths, so null, empty or relative values are all kept as given.
        /// </summary>
        private string _filename;
        private double? _routeid;

        public photos()
        { }

        /// <summary>
        /// UnionID
        /// </summary>
        public string UnionID
        {
            set { _unionid = value; }
            get { return _unionid; }
        }

        /// <summary>
        /// OriginID
        /// </summary>
        public double? OriginID
        {
            set { _originid = value; }
            get { return _originid; }
        }

        /// <summary>
        /// DeviceID
        /// </summary>
        public double? DeviceID
        {
            set { _deviceid = value; }
            get { return _deviceid; }
        }

        /// <summary>
        /// SpotCard
        /// </summary>
        public string SpotCard
        {
            set { _spotcard = value; }
            get { return _spotcard; }
        }

        /// <summary>
        /// UserCard
        /// </summary>
        public string UserCard
        {
            set { _usercard = value; }
            get { return _usercard; }
        }

        /// <summary>
        /// CameraTime
        /// </summary>
        public DateTime? CameraTime
        {
            set { _cameratime = value; }
            get { return _cameratime; }
        }

        /// <summary>
        /// SourceName
        /// </summary>
        public string SourceName
        {
            set { _sourcename = value; }
            get { return _sourcename; }
        }

        /// <summary>
        /// FileName
        /// </summary>
        public string FileName
        {
            set { _filename = value; }
            get { return _filename; }
        }

        /// <summary>
        /// RouteID
        /// </summary>
        public double? RouteID
        {
            set { _routeid = value; }
            get { return _routeid; }
        }

    }
    #endregion

    #region pictureinfo

    /// <summary>
    /// pictureinfo 的摘要说明。
    /// </summary>
    [Serializable]
    public class pictureinfo
    {
        /// <summary>
        /// pictureinfo declares no constructor, so C# supplies a public parameterless one. ID and
        /// RecordID are plain ints and read 0 until set.
        /// </summary>
        private int _id;
        private int _recordid;
        /// <summary>
        /// PicInfo stores the array reference it is given, not a copy. Changing bytes through the
        /// caller's array after setting changes what PicInfo returns, and two instances given the
        /// same array share its contents.
        /// </summary>
        private byte[] _picinfo;
        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }
        public int RecordID
        {
            set { _recordid = value; }
            get { return _recordid; }
        }

        public byte[] PicInfo
        {
            set { _picinfo = value; }
            get { return _picinfo; }
        }

        /// <summary>
        /// PicYearMonth is an auto-property, so its backing field has no name in this source. The
        /// binary formatter still writes it, under a name derived from the property, so renaming
        /// the property alters the serialized form.
        /// </summary>
        public string PicYearMonth { get; set; }

    }
    #endregion

    #region planinfo

    /// <summary>
    /// planinfo 的摘要说明。
    /// </summary>
    [Serializable]
    public class planinfo
    {
        /// <summary>
        /// planinfo is the head of the plan rows. planpatroldaydetail, plantimesectioninfo,
        /// planpatrolteaminfo and planpatroluserinfo each carry an int? PlanID of the same type as
        /// the one here, so they join without conversion.
        /// </summary>
        private int? _planid;
        private int? _routeid;
        private string _planname;
        /// <summary>
        /// StartDate and EndDate are DateTime? with no ordering check, so EndDate may be earlier
        /// than StartDate. A range test must also decide what a null end means, since comparisons
        /// with null return false.
        /// </summary>
        private DateTime? _startdate;
        private DateTime? _enddate;
        /// <summary>
        /// PatrolModel and PatrolUserModel are open int? values; this class accepts any integer or
        /// null for them and attaches no behavior to either.
        /// </summary>
        private int? _patrolmodel;
        /// <summary>
        /// AllowErrorTime and LateErrorTime are int? with no unit or range given here. Arithmetic
        /// with a null value gives null, so null + 5 is null, and a test like AllowErrorTime &gt; 0
        /// is false when the value is null.
        /// </summary>
        private int? _allowerrortime;
        private int? _lateerrortime;
        private int? _patrolusermodel;

        public planinfo()
        { }

        /// <summary>
        /// PlanID
        /// </summary>
        public int? PlanID
        {
            set { _planid = value; }
            get { return _planid; }
        }

        /// <summary>
        /// RouteID
        /// </summary>
        public int? RouteID
        {
            set { _routeid = value; }
            get { return _routeid; }
        }

        /// <summary>
        /// PlanName
        /// </summary>
        public string PlanName
        {
            set { _planname = value; }
            get { return _planname; }
        }

        /// <summary>
        /// StartDate
        /// </summary>
        public DateTime? StartDate
        {
            set { _startdate = value; }
            get { return _startdate; }
        }

        /// <summary>
        /// EndDate
        /// </summary>
        public DateTime? EndDate
        {
            set { _enddate = value; }
            get { return _enddate; }
        }

        /// <summary>
        /// PatrolModel
        /// </summary>
        public int? PatrolModel
        {
            set { _patrolmodel = value; }
            get { return _patrolmodel; }
        }

        /// <summary>
        /// AllowErrorTime
        /// </summary>
        public int? AllowErrorTime
        {
            set { _allowerrortime = value; }
            get { return _allowerrortime; }
        }

        /// <summary>
        /// LateErrorTime
        /// </summary>
        public int? LateErrorTime
        {
            set { _lateerrortime = value; }
            get { return _lateerrortime; }
        }

        /// <summary>
        /// PatrolUserModel
        /// </summary>
        public int? PatrolUserModel
        {
            set { _patrolusermodel = value; }
            get { return _patrolusermodel; }
        }

    }
    #endregion

    #region planpatroldaydetail

    /// <summary>
    /// planpatroldaydetail 的摘要说明。
    /// </summary>
    [Serializable]
    public class planpatroldaydetail
    {
        /// <summary>
        /// ID is int?, the same type as plantimesectioninfo.SpecificDayID, so the two compare
        /// without conversion; a null on either side never matches a number.
        /// </summary>
        private int? _id;
        private int? _planid;
        /// <summary>
        /// DayNo is an int? with no range check, and nothing here stops two rows with the same
        /// PlanID and DayNo.
        /// </summary>
        private int? _dayno;

        public planpatroldaydetail()
        { }

        /// <summary>
        /// ID
        /// </summary>
        public int? ID
        {
            set { _id = value; }
            get { return _id; }
        }

        /// <summary>
        /// PlanID
        /// </summary>
        public int? PlanID
        {
            set { _planid = value; }
            get { return _planid; }
        }

        /// <summary>
        /// DayNo
        /// </summary>
        public int? DayNo
        {
            set { _dayno = value; }
            get { return _dayno; }
        }

    }
    #endregion

    #region planpatrolteaminfo

    /// <summary>
    /// planpatrolteaminfo 的摘要说明。
    /// </summary>
    [Serializable]
    public class planpatrolteaminfo
    {
        /// <summary>
        /// planpatrolteaminfo holds int? keys whose types match planinfo.PlanID,
        /// plantimesectioninfo.ID and patrolteam.TeamID. Nothing here checks that the three refer
        /// to existing rows or to the same plan.
        /// </summary>
        private int? _id;
        private int? _planid;
        private int? _timesectionid;
        private int? _patrolteamid;
        /// <summary>
        /// PatrolTimes is int?, and zero, negatives and null are all accepted. A sum built with ??
        /// 0 differs from one built without it: 2 + null is null, while 2 + (null ?? 0) is 2.
        /// </summary>
        private int? _patroltimes;
        private int? _orders;

        public planpatrolteaminfo()
        { }

        /// <summary>
        /// ID
        /// </summary>
        public int? ID
        {
            set { _id = value; }
            get { return _id; }
        }

        /// <summary>
        /// PlanID
        /// </summary>
        public int? PlanID
        {
            set { _planid = value; }
            get { return _planid; }
        }

        /// <summary>
        /// TimeSectionID
        /// </summary>
        public int? TimeSectionID
        {
            set { _timesectionid = value; }
            get { return _timesectionid; }
        }

        /// <summary>
        /// PatrolTeamID
        /// </summary>
        public int? PatrolTeamID
        {
            set { _patrolteamid = value; }
            get { return _patrolteamid; }
        }

        /// <summary>
        /// PatrolTimes
        /// </summary>
        public int? PatrolTimes
        {
            set { _patroltimes = value; }
            get { return _patroltimes; }
        }

        /// <summary>
        /// Orders
        /// </summary>
        public int? Orders
        {
            set { _orders = value; }
            get { return _orders; }
        }

    }
    #endregion

    #region planpatroluserinfo

    /// <summary>
    /// planpatroluserinfo 的摘要说明。
    /// </summary>
    [Serializable]
    public class planpatroluserinfo
    {
        /// <summary>
        /// planpatroluserinfo has the same six-field shape as planpatrolteaminfo, with PatrolUserID
        /// in place of PatrolTeamID. The two share no base type, so code handling both must treat
        /// each class on its own.
        /// </summary>
        private int? _id;
        private int? _planid;
        private int? _timesectionid;
        private int? _patroluserid;
        /// <summary>
        /// PatrolTimes and Orders follow the same null rules as in planpatrolteaminfo: a null value
        /// spreads through arithmetic and sorts first.
        /// </summary>
        private int? _patroltimes;
        private int? _orders;

        public planpatroluserinfo()
        { }

        /// <summary>
        /// ID
        /// </summary>
        public int? ID
        {
            set { _id = value; }
            get { return _id; }
        }

        /// <summary>
        /// PlanID
        /// </summary>
        public int? PlanID
        {
            set { _planid = value; }
            get { return _planid; }
        }

        /// <summary>
        /// TimeSectionID
        /// </summary>
        public int? TimeSectionID
        {
            set { _timesectionid = value; }
            get { return _timesectionid; }
        }

        /// <summary>
        /// PatrolUserID
        /// </summary>
        public int? PatrolUserID
        {
            set { _patroluserid = value; }
            get { return _patroluserid; }
        }

        /// <summary>
        /// PatrolTimes
        /// </summary>
        public int? PatrolTimes
        {
            set { _patroltimes = value; }
            get { return _patroltimes; }
        }

        /// <summary>
        /// Orders
        /// </summary>
        public int? Orders
        {
            set { _orders = value; }
            get { return _orders; }
        }

    }
    #endregion

    #region plant

    /// <summary>
    /// plant 的摘要说明。
    /// </summary>
    [Serializable]
    public class plant
    {
        /// <summary>
        /// plant carries its own int? RouteID and SpotID, and nothing here checks SpotID against
        /// any other record.
        /// </summary>
        private int? _plantid;
        private int? _routeid;
        private int? _spotid;
        private string _factoryname;
        private int? _orders;
        /// <summary>
        /// NeedFingerCheck is stored as int?, not bool, so any integer or null is accepted. Tests
        /// for == 1 and for != 0 disagree on a value like 2.
        /// </summary>
        private int? _needfingercheck;
        private string _location;
        private string _comments;
        /// <summary>
        /// Reserve1 and Reserve2 are strings stored and returned unchanged; this class gives them
        /// no meaning and no format.
        /// </summary>
        private string _reserve1;
        private string _reserve2;

        public plant()
        { }

        /// <summary>
        /// PlantID
        /// </summary>
        public int? PlantID
        {
            set { _plantid = value; }
            get { return _plantid; }
        }

        /// <summary>
        /// RouteID
        /// </summary>
        public int? RouteID
        {
            set { _routeid = value; }
            get { return _routeid; }
        }

        /// <summary>
        /// SpotID
        /// </summary>
        public int? SpotID
        {
            set { _spotid = value; }
            get { return _spotid; }
        }

        /// <summary>
        /// FactoryName
        /// </summary>
        public string FactoryName
        {
            set { _factoryname = value; }
            get { return _factoryname; }
        }

        /// <summary>
        /// Orders
        /// </summary>
        public int? Orders
        {
            set { _orders = value; }
            get { return _orders; }
        }

        /// <summary>
        /// NeedFingerCheck
        /// </summary>
        public int? NeedFingerCheck
        {
            set { _needfingercheck = value; }
            get { return _needfingercheck; }
        }

        /// <summary>
        /// Location
        /// </summary>
        public string Location
        {
            set { _location = value; }
            get { return _location; }
        }

        /// <summary>
        /// Comments
        /// </summary>
        public string Comments
        {
            set { _comments = value; }
            get { return _comments; }
        }

        /// <summary>
        /// Reserve1
        /// </summary>
        public string Reserve1
        {
            set { _reserve1 = value; }
            get { return _reserve1; }
        }

        /// <summary>
        /// Reserve2
        /// </summary>
        public string Reserve2
        {
            set { _reserve2 = value; }
            get { return _reserve2; }
        }

    }
    #endregion

    #region plantable

    /// <summary>
    /// plantable 的摘要说明。
    /// </summary>
    [Serializable]
    public class plantable
    {
        /// <summary>
        /// plantable uses the PlanID and RouteID names found in planinfo but is a separate class
        /// with no link to it. Nothing copies or checks values between the two.
        /// </summary>
        private int? _planid;
        private int? _routeid;
        private int? _daymode;
        /// <summary>
        /// IsCurrentPlan is an int? on each instance alone. Nothing here keeps only one plantable
        /// marked at a time, so several rows can carry the same value.
        /// </summary>
        private int? _iscurrentplan;
        /// <summary>
        /// BeginDate is a string rather than DateTime?, so no format is enforced. String ordering
        /// goes by characters, not by value: "9" sorts after "10" because '9' is greater than '1'.
        /// </summary>
        private string _begindate;
        private int? _scheduleid;
        /// <summary>
        /// MaxTime and MinTime are independent int? values, and nothing here checks that MinTime is
        /// not above MaxTime.
        /// </summary>
        private int? _maxtime;
        private int? _mintime;

        public plantable()
        { }

        /// <summary>
        /// PlanID
        /// </summary>
        public int? PlanID
        {
            set { _planid = value; }
            get { return _planid; }
        }

        /// <summary>
        /// RouteID
        /// </summary>
        public int? RouteID
        {
            set { _routeid = value; }
            get { return _routeid; }
        }

        /// <summary>
        /// DayMode
        /// </summary>
        public int? DayMode
        {
            set { _daymode = value; }
            get { return _daymode; }
        }

        /// <summary>
        /// IsCurrentPlan
        /// </summary>
        public int? IsCurrentPlan
        {
            set { _iscurrentplan = value; }
            get { return _iscurrentplan; }
        }

        /// <summary>
        /// BeginDate
        /// </summary>
        public string BeginDate
        {
            set { _begindate = value; }
            get { return _begindate; }
        }

        /// <summary>
        /// ScheduleID
        /// </summary>
        public int? ScheduleID
        {
            set { _scheduleid = value; }
            get { return _scheduleid; }
        }

        /// <summary>
        /// MaxTime
        /// </summary>
        public int? MaxTime
        {
            set { _maxtime = value; }
            get { return _maxtime; }
        }

        /// <summary>
        /// MinTime
        /// </summary>
        public int? MinTime
        {
            set { _mintime = value; }
            get { return _mintime; }
        }

    }
    #endregion

    #region plantimesectioninfo

    /// <summary>
    /// plantimesectioninfo 的摘要说明。
    /// </summary>
    [Serializable]
    public class plantimesectioninfo
    {
        /// <summary>
        /// plantimesectioninfo keeps StartTime and EndTime as strings and WorkTime and RestTime as
        /// int?. None of the four is derived from the others, so changing one never updates the
        /// rest.
        /// </summary>
        private int? _id;
        private int? _planid;
        private int? _specificdayid;
        /// <summary>
        /// Because StartTime and EndTime are strings, ordinal comparison is by character: "9:00"
        /// compares greater than "10:00". Parsing is needed before testing whether a time falls
        /// inside a section.
        /// </summary>
        private string _starttime;
        private string _endtime;
        /// <summary>
        /// WorkTime and RestTime carry no unit here and accept null, zero or negatives; arithmetic
        /// with a null one gives null.
        /// </summary>
        private int? _worktime;
        private int? _resttime;

        public plantimesectioninfo()
        { }

        /// <summary>
        /// ID
        /// </summary>
        public int? ID
        {
            set { _id = value; }
            get { return _id; }
        }

        /// <summary>
        /// PlanID
        /// </summary>
        public int? PlanID
        {
            set { _planid = value; }
            get { return _planid; }
        }

        /// <summary>
        /// 与plandaydetail中的Id对应
        /// </summary>
        public int? SpecificDayID
        {
            set { _specificdayid = value; }
            get { return _specificdayid; }
        }

        /// <summary>
        /// StartTime
        /// </summary>
        public string StartTime
        {
            set { _starttime = value; }
            get { return _starttime; }
        }

        /// <summary>
        /// EndTime
        /// </summary>
        public string EndTime
        {
            set { _endtime = value; }
            get { return _endtime; }
        }

        /// <summary>
        /// WorkTime
        /// </summary>
        public int? WorkTime
        {
            set { _worktime = value; }
            get { return _worktime; }
        }

        /// <summary>
        /// RestTime
        /// </summary>
        public int? RestTime
        {
            set { _resttime = value; }
            get { return _resttime; }
        }

    }
    #endregion

    #region receiveevent

    /// <summary>
    /// receiveevent 的摘要说明。
    /// </summary>
    [Serializable]
    public class receiveevent
    {
        /// <summary>
        /// ReceiveTime is a string, while origin.Time is DateTime?, so comparing the two needs a
        /// parse. A null or badly formed string makes DateTime.Parse throw.
        /// </summary>
        private int? _receiveid;
        private string _receivetime;
        /// <summary>
        /// OriginID is int? here, matching origin.OriginID, while photos.OriginID is double?, which
        /// needs an explicit cast to compare as int?.
        /// </summary>
        private int? _originid;
        /// <summary>
        /// DeviceID is int? here, while patrolrecordpictures uses a string and photos a double?, so
        /// each pairing needs its own conversion.
        /// </summary>
        private int? _deviceid;

        public receiveevent()
        { }

        /// <summary>
        /// ReceiveID
        /// </summary>
        public int? ReceiveID
        {
            set { _receiveid = value; }
            get { return _receiveid; }
        }

        /// <summary>
        /// ReceiveTime
        /// </summary>
        public string ReceiveTime
        {
            set { _receivetime = value; }
            get { return _receivetime; }
        }

        /// <summary>
        /// OriginID
        /// </summary>
        public int? OriginID
        {
            set { _originid = value; }
            get { return _originid; }
        }

        /// <summary>
        /// DeviceID
        /// </summary>
        public int? DeviceID
        {
            set { _deviceid = value; }
            get { return _deviceid; }
        }

    }
    #endregion

    #region route

    /// <summary>
    /// route 的摘要说明。
    /// </summary>
    [Serializable]
    public class route
    {
        /// <summary>
        /// route has the same self-referencing ParentID pattern as menuinfo: an int? of the same
        /// type as RouteID, with no check for a missing parent, a self-reference or a loop.
        /// </summary>
        private int? _routeid;
        private string _routename;
        private int? _parentid;
        /// <summary>
        /// Removed is kept as an int?, and this class does not act on it; setting it changes
        /// nothing else in the instance.
        /// </summary>
        private int? _removed;
        private string _comments;
        /// <summary>
        /// Version is an int? stored as given. It is not raised automatically when other properties
        /// change, so any count must be set by the caller.
        /// </summary>
        private int? _version;

        public route()
        { }

        /// <summary>
        /// RouteID
        /// </summary>
        public int? RouteID
        {
            set { _routeid = value; }
            get { return _routeid; }
        }

        /// <summary>
        /// RouteName
        /// </summary>
        public string RouteName
        {
            set { _routename = value; }
            get { return _routename; }
        }

        /// <summary>
        /// ParentID
        /// </summary>
        public int? ParentID
        {
            set { _parentid = value; }
            get { return _parentid; }
        }

        /// <summary>
        /// Removed
        /// </summary>
        public int? Removed
        {
            set { _removed = value; }
            get { return _removed; }
        }

        /// <summary>
        /// Comments
        /// </summary>
        public string Comments
        {
            set { _comments = value; }
            get { return _comments; }
        }

        /// <summary>
        /// Version
        /// </summary>
        public int? Version
        {
            set { _version = value; }
            get { return _version; }
        }

    }
    #endregion

    #region routeexceptions

    /// <summary>
    /// routeexceptions 的摘要说明。
    /// </summary>
    [Serializable]
    public class routeexceptions
    {
        /// <summary>
        /// ExceptionID is int? here but a string in origin and origin_old, so joining them needs a
        /// conversion such as 7 to "7" or int.Parse the other way.
        /// </summary>
        private int? _routeexceptionid;
        private int? _routeid;
        private int? _exceptionid;

        public routeexceptions()
        { }

        /// <summary>
        /// RouteExceptionID
        /// </summary>
        public int? RouteExceptionID
        {
            set { _routeexceptionid = value; }
            get { return _routeexceptionid; }
        }

        /// <summary>
        /// RouteID
        /// </summary>
        public int? RouteID
        {
            set { _routeid = value; }
            get { return _routeid; }
        }

        /// <summary>
        /// ExceptionID
        /// </summary>
        public int? ExceptionID
        {
            set { _exceptionid = value; }
            get { return _exceptionid; }
        }

    }
    #endregion

    #region routelogicitems

    /// <summary>
    /// routelogicitems 的摘要说明。
    /// </summary>
    [Serializable]
    public class routelogicitems
    {
        /// <summary>
        /// routelogicitems holds three int? keys. Nothing here rejects two rows with the same
        /// RouteID and LogicID, so duplicates must be filtered where the rows are read.
        /// </summary>
        private int? _routelogicitemid;
        private int? _routeid;
        private int? _logicid;

        public routelogicitems()
        { }

        /// <summary>
        /// RouteLogicItemID
        /// </summary>
        public int? RouteLogicItemID
        {
            set { _routelogicitemid = value; }
            get { return _routelogicitemid; }
        }

        /// <summary>
        /// RouteID
        /// </summary>
        public int? RouteID
        {
            set { _routeid = value; }
            get { return _routeid; }
        }

        /// <summary>
        /// LogicID
        /// </summary>
        public int? LogicID
        {
            set { _logicid = value; }
            get { return _logicid; }
        }

    }
    #endregion

    #region routemeters

    /// <summary>
    /// routemeters 的摘要说明。
    /// </summary>
    [Serializable]
    public class routemeters
    {
        /// <summary>
        /// routemeters pairs an int? RouteID with a string MeterID, the same two types meters
        /// carries. The two classes are kept in step only by whoever writes them.
        /// </summary>
        private int? _id;
        private int? _routeid;
        private string _meterid;

        public routemeters()
        { }

        /// <summary>
        /// ID
        /// </summary>
        public int? ID
        {
            set { _id = value; }
            get { return _id; }
        }

        /// <summary>
        /// RouteID
        /// </summary>
        public int? RouteID
        {
            set { _routeid = value; }
            get { return _routeid; }
        }

        /// <summary>
        /// MeterID
        /// </summary>
        public string MeterID
        {
            set { _meterid = value; }
            get { return _meterid; }
        }

    }
    #endregion

}

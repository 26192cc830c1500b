/*
 * Carries a school's profile: ids, phone, names, address, description, logo link, registration
 * time, a timestamp, a token, and a list of feature settings as name/value pairs. Each member is a
 * get/set over a private field with no checks, so unset strings and the list stay null and numbers
 * stay 0. The class derives from jsonBase; the feature list uses the property type, which does
 * not.
 */
using System.Collections.Generic;

namespace Interface.Persistence
{
    public class SchoolInfo : jsonBase
    {
        long _school_id;
        string _phone;
        /// <summary>
        /// timestamp and created_at are separate longs. Neither is derived from the other here, and
        /// their unit is left to the code that fills them.
        /// </summary>
        long _timestamp;
        string _desc;
        string _school_logo_url;
        /// <summary>
        /// name and full_name are stored independently; neither is derived from the other.
        /// </summary>
        string _name;
        /// <summary>
        /// token is an ordinary string property with no special handling, so it goes wherever the
        /// rest of the object goes.
        /// </summary>
        string _token;
        string _address;
        string _full_name;
        long _created_at;
        /// <summary>
        /// Each entry is a name and a value, both strings. Nothing here prevents two entries with
        /// the same name, so a lookup by name must decide which one wins.
        /// </summary>
        List<property> _properties;
        /// <summary>
        /// 幼儿园id
        /// </summary>
        public long school_id
        {
            get { return _school_id; }
            set { _school_id = value; }
        }
        /// <summary>
        /// 幼儿园电话
        /// </summary>
        public string phone
        {
            get { return _phone; }
            set { _phone = value; }
        }
        /// <summary>
        /// 时间戳
        /// </summary>
        public long timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }
        /// <summary>
        /// 幼儿园简介
        /// </summary>
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }
        /// <summary>
        /// 幼儿园LOGO
        /// </summary>
        public string school_logo_url
        {
            get { return _school_logo_url; }
            set { _school_logo_url = value; }
        }
        /// <summary>
        /// 幼儿园简称
        /// </summary>
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// 接口密钥
        /// </summary>
        public string token
        {
            get { return _token; }
            set { _token = value; }
        }
        /// <summary>
        /// 幼儿园详细地址
        /// </summary>
        public string address
        {
            get { return _address; }
            set { _address = value; }
        }
        /// <summary>
        /// 幼儿园全称
        /// </summary>
        public string full_name
        {
            get { return _full_name; }
            set { _full_name = value; }
        }
        /// <summary>
        /// 幼儿园注册时间
        /// </summary>
        public long created_at
        {
            get { return _created_at; }
            set { _created_at = value; }
        }
        /// <summary>
        /// 幼儿园特性功能配置
        /// </summary>
        public List<property> properties
        {
            get { return _properties; }
            set { _properties = value; }
        }
    }
}

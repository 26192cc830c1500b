/*
 * Loads the client's shared in-memory data into Total from the server managers and merges server
 * menu and ingredient changes into the local diet tables. It also holds small helpers for an age
 * string, the class tree, photo downloads and unpacking native archives. InitTotal is the start-up
 * path: classes first, then students with relationships and relatives, then employees, then the
 * diet tables, whose merge step edits the tables InitTotalOthers has just loaded.
 * Background_Refresh and Background_DownloadPhoto update the same shared objects later, the first
 * on the calling thread and the second on a thread-pool thread. Error handling differs by method:
 * some log, InitGrade reports through MsgManager, and the InitTotal chain has no catch, so its
 * exceptions reach the caller.
 */
using System;
using System.Windows.Forms;
using Interface.Persistence;
using VELLENO.Common;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using DALDEFEN.ClientBiz.Files;

namespace DALDEFEN.ClientBiz
{
    public class CommonBiz
    {
        /// <summary>
        /// 返回字符串和当前日期相差的月年
        /// </summary>
        /// <param name="sBirthday"></param>
        /// <returns></returns>
        public static string GetAge(string sBirthday)
        {
            // Stays empty if anything below throws, because the catch is empty, so an unparsable
            // birthday gives an empty string rather than an error.
            string sInfo = string.Empty;

            try
            {
                DateTime currentTime = DateTime.Now;
                // DateTime.Parse follows the current culture, so which birthday text formats are
                // accepted depends on the machine's settings.
                DateTime birthday = DateTime.Parse(sBirthday);

                //计算相差年数
                int age = currentTime.Year - birthday.Year;

                //计算相差月份
                int sub_Month = currentTime.Month - birthday.Month;

                //在算年龄时要特殊处理2月29这天的生日；
                //如birthday为2000－02－29, 算出来的年龄就会是变为 2001－2000
                //因为在比较年月天时，情况变化多大,所以不推荐用天来判断
                //如果年龄本身就是1岁的,就很有可能会变为0岁了(date=2001年2月28时)
                //如果仅仅是月份的比较，则不存在这样的问题
                if (sub_Month < 0)
                {
                    //月份小于0，代表今年还没过生日
                    //也就是出生日期还没有周岁
                    age--;

                    // Borrows a year from the months: born 2019-05-20 and checked on 2024-03-10,
                    // age 5 becomes 4 and -2 months becomes 10.
                    sub_Month = 12 + sub_Month;

                    // An unreached day of the month takes off one more month, so that example ends
                    // as 4岁9个月.
                    if (currentTime.Day < birthday.Day)
                    {
                        sub_Month--;
                    }
                }
                else if (sub_Month == 0)
                {
                    // Same month with the day not reached means a full year has not passed: born
                    // 2020-03-20 and checked on 2024-03-10 gives age 3 and 11 months. On or after
                    // the day, the months stay 0.
                    if (currentTime.Day < birthday.Day)
                    {
                        age--;

                        sub_Month = 11;
                    }
                }
                else
                {
                    // Later month with the day not reached: born 2020-01-20 and checked on
                    // 2024-03-10, 4 years 2 months becomes 4岁1个月.
                    if (currentTime.Day < birthday.Day)
                    {
                        sub_Month--;
                    }
                }
                // Across the three branches the month count always lands between 0 and 11.
                sInfo = age.ToString() + "岁" + sub_Month.ToString() + "个月";
            }
            catch
            { }

            return sInfo;
        }

        ///初始化班级树
        public static void InitGrade(TreeView tvGrade)
        {
            // Rebuilds the tree from whatever Total.ClassList holds at call time, so the list must
            // be loaded by InitTotalClass or Background_Refresh first.
            try
            {
                tvGrade.Nodes.Clear();

                TreeNode tn_Root = new TreeNode();
                tn_Root.Text = AppConst.KindergardenName;
                // The root's Tag is a string, while each class node's Tag is its ClassInfo_ID, so
                // handlers can tell the root from a class by the Tag's type.
                tn_Root.Tag = (object)"-1";

                List<ClassInfo_ID> lst_Class = Total.ClassList;

                foreach (ClassInfo_ID classInfo in lst_Class)
                {
                    TreeNode tn_Child = new TreeNode();
                    tn_Child.Text = classInfo.name;
                    tn_Child.Tag = classInfo;

                    tn_Root.Nodes.Add(tn_Child);
                }

                tvGrade.Nodes.Add(tn_Root);

                tvGrade.ExpandAll();

                try
                {
                    // Selects the first class. With no classes, Nodes[0].Nodes[0] throws and the
                    // empty catch just leaves nothing selected.
                    tvGrade.SelectedNode = tvGrade.Nodes[0].Nodes[0];
                }
                catch (Exception ex)
                { }

            }
            catch (Exception error)
            {
                // Other failures, such as a null class list or a null tree, are shown through
                // MsgManager.OnError.
                MsgManager.OnError(error);//测试系统BUG
            }
        }

        /// <summary>
        /// Each loader runs on the calling thread with no catch, so the first one that throws stops
        /// the ones after it.
        /// </summary>
        public static void InitTotal()
        {
            //先加载班级，原来是放在了加载学生后面，由于alter_user_record表类型变更，导致加载退班文件报错
            InitTotalClass();

            InitTotalStudent();

            InitTotalEmployee();

            InitTotalOthers();
        }

        public static void InitTotalClass()
        {
            // The list is assigned only after the fetch returns, so a failed fetch leaves the
            // previous list in place.
            Total.ClassList = ClassInfoManager_bs.GetClassInfo_List();
        }
        /// <summary>
        /// 同时加载信息到Total中的StudentList, RelativeList, RelationshipList 这3个成员
        /// </summary>
        public static void InitTotalStudent()
        {
            Total.RelationshipList = StudentManager_bs.GetRelationship_List();//这个一定要放在前面

            Total.StudentList = StudentManager_bs.GetStudentInfo_List();

            Total.RelativeList = RelativeManager.GetRelativeInfo_List();

            // Runs only after all three student-side lists are assigned.
            SimServer.Biz.StudentStatusManager.Init();
        }

        public static void InitTotalEmployee()
        {
            Total.EmployeeList = EmployeeManager_bs.Get_List();
        }
        /// <summary>
        ///  加载食物类型，年级，菜谱，营养，菜谱配料关系等其他信息
        /// </summary>
        public static void InitTotalOthers()
        {
            // The five tables must be in place before InitMenu_Nutrition, which selects, edits and
            // removes rows in the menu, nutrition and relationship tables.
            Total.dtFoodType_Fake = FakeDiet.GetTableFoodType();
            Total.dtGrade_Fake = FakeDiet.GetTableGrade();
            Total.dtMenu_Fake = FakeDiet.GetTableMenu();
            Total.dtNutrition_Fake = FakeDiet.GetTableNutrition();
            Total.dtRelationship_Fake = FakeDiet.GetTableRelationship();
            // Merges server changes into the menu, nutrition and relationship tables only.
            // dtFoodType_Fake and dtGrade_Fake are left as loaded.
            InitMenu_Nutrition();
        }

        /// <summary>
        /// 初始化食谱配方，和常见食材（营养等义）
        /// </summary>
        public static void InitMenu_Nutrition()
        {
            List<Interface.Persistence.diet_menu_bs> lst_menu = Diet.DietMenuManager_bs.Get_List();

            List<Interface.Persistence.diet_nutrition_bs> lst_nutrition = Diet.DietNutritionManager_bs.Get_List();

            // Deleted rows are collected here and removed only after the loop, so later Select
            // calls in the same pass still find them.
            List<System.Data.DataRow> deletedMenulist = new List<System.Data.DataRow>();

            List<System.Data.DataRow> deletedNutritionlist = new List<System.Data.DataRow>();

            // store_type -1 drops the local row, 0 edits it in place, and any other value replaces
            // it with a new row. In each case the local row is found by former_id.
            foreach (diet_menu_bs menu in lst_menu)
            {
                if (menu.store_type == -1)//如果对象是已经删除的（store_type等于-1），将本地的菜谱移到deletedMenulist暂存起来
                {
                    // Only the first matching row is queued. The filter compares SysNO with
                    // former_id as a quoted string literal.
                    DataRow[] dr = Total.dtMenu_Fake.Select("SysNO = '" + menu.former_id + "'");
                    if (dr.Length > 0)
                    {
                        deletedMenulist.Add(dr[0]);
                    }
                }
                else if (menu.store_type == 0)
                {
                    // If no local row has this former_id, the edit is skipped entirely, including
                    // the links.
                    DataRow[] dr = Total.dtMenu_Fake.Select("SysNO = '" + menu.former_id + "'");
                    if (dr.Length > 0)//如果向后台拉取的对象是稍微作了修改（store_type等于0）的，直接过去修改即可，因为里面的每个值可能为空
                    {
                        // SysNO is left at former_id, which is why the rebuilt links below are
                        // keyed by former_id rather than menu.id.
                        dr[0]["FoodTypeSysNO"] = menu.food_type_id;
                        dr[0]["Name"] = menu.name;
                        dr[0]["Weight"] = menu.weight;
                        dr[0]["Step"] = menu.recipe;
                        dr[0]["Property"] = menu.property;
                        dr[0]["Tips"] = menu.tips;
                        //服务器ID也赋值到dtMenu_Fake中去
                        dr[0]["server_id"] = menu.id;
                        dr[0]["store_type"] = menu.store_type;

                        //这个菜品下的配料已经变化，故获取原来的配料，删除
                        DataRow[] drRelationship = Total.dtRelationship_Fake.Select("MenuSysNO = '" + menu.former_id + "'");
                        foreach (DataRow d in drRelationship)
                        {
                            Total.dtRelationship_Fake.Rows.Remove(d);
                        }

                        // Each nutrition unit becomes one link row whose SysNO and preview_id are
                        // both the unit id. A menu with no units ends up with no links.
                        foreach (Interface.Persistence.DietNutritionPreview_bs nut in menu.nutrition_units)
                        {
                            DataRow dr_relationship = Total.dtRelationship_Fake.NewRow();
                            dr_relationship["SysNO"] = nut.id;
                            dr_relationship["MenuSysNO"] = menu.former_id;
                            dr_relationship["NutritionSysNO"] = nut.nutrition_id;
                            dr_relationship["Weight"] = nut.weight;
                            dr_relationship["preview_id"] = nut.id;
                            Total.dtRelationship_Fake.Rows.Add(dr_relationship);
                        }
                    }

                }
                else
                {
                    // The replaced menu is looked up by its former_id, the same key its links use.
                    DataRow[] dr = Total.dtMenu_Fake.Select("SysNO = '" + menu.former_id + "'");
                    if (dr.Length > 0)//如果向后台拉取的对象完全更新（store_type等于1）的，需要把本地已有的对象先删除
                    {
                        // Every row matching former_id is removed, not only the first.
                        foreach (DataRow d in dr)
                        {
                            Total.dtMenu_Fake.Rows.Remove(d);
                        }
                    }

                    // The new row is keyed by menu.id. With former_id 7 and id 120, the row ends
                    // up with SysNO 120 and its links are moved from 7 to 120.
                    DataRow dr_menu = Total.dtMenu_Fake.NewRow();
                    dr_menu["SysNO"] = menu.id;
                    dr_menu["FoodTypeSysNO"] = menu.food_type_id;
                    dr_menu["Name"] = menu.name;
                    dr_menu["Weight"] = menu.weight;
                    dr_menu["Step"] = menu.recipe;
                    dr_menu["Property"] = menu.property;
                    dr_menu["Tips"] = menu.tips;
                    //服务器ID也赋值到dtMenu_Fake中去
                    dr_menu["server_id"] = menu.id;
                    dr_menu["store_type"] = menu.store_type;
                    Total.dtMenu_Fake.Rows.Add(dr_menu);

                    //这个菜品下的配料已经变化，故获取原来的配料，删除
                    DataRow[] drRelationship = Total.dtRelationship_Fake.Select("MenuSysNO = '" + menu.former_id + "'");
                    foreach (DataRow d in drRelationship)
                    {
                        Total.dtRelationship_Fake.Rows.Remove(d);
                    }

                    //遍历dietMenuList中的每一行的每一个配料
                    foreach (Interface.Persistence.DietNutritionPreview_bs nut in menu.nutrition_units)
                    {
                        // Links here use menu.id so that they match the new row's SysNO.
                        DataRow dr_relationship = Total.dtRelationship_Fake.NewRow();
                        dr_relationship["SysNO"] = nut.id;
                        dr_relationship["MenuSysNO"] = menu.id;
                        dr_relationship["NutritionSysNO"] = nut.nutrition_id;
                        dr_relationship["Weight"] = nut.weight;
                        dr_relationship["preview_id"] = nut.id;
                        Total.dtRelationship_Fake.Rows.Add(dr_relationship);
                    }
                }
            }

            foreach (System.Data.DataRow dw in deletedMenulist)
            {
                Total.dtMenu_Fake.Rows.Remove(dw);
            }

            // Marks the rebuilt link rows as unchanged, the same step the menu table needs on the
            // next line.
            Total.dtRelationship_Fake.AcceptChanges();
            Total.dtMenu_Fake.AcceptChanges();//没有这一句，目前发现dt无法写入到Fake.sql，故加上

            // Ingredients go through the same three store_type branches as menus, with their own
            // deferred deletion list.
            foreach (diet_nutrition_bs nut in lst_nutrition)
            {

                if (nut.store_type == -1)
                {
                    DataRow[] dr = Total.dtNutrition_Fake.Select("SysNO = '" + nut.former_id + "'");
                    if (dr.Length > 0)
                    {
                        deletedNutritionlist.Add(dr[0]);
                    }
                }
                else if (nut.store_type == 0)
                {
                    DataRow[] dr = Total.dtNutrition_Fake.Select("SysNO = '" + nut.former_id + "'");
                    if (dr.Length > 0)//如果向后台拉取的对象是稍微作了修改（store_type等于0）的，直接过去修改即可，因为里面的每个值可能为空
                    {
                        // The row keeps SysNO = former_id, and every nutrient column is
                        // overwritten. A null vitamin or metal sub-object would throw a
                        // NullReferenceException here.
                        dr[0]["FoodTypeSysNO"] = nut.food_type_id;
                        dr[0]["Name"] = nut.name;
                        dr[0]["AliasName"] = nut.alias;
                        dr[0]["Weight"] = nut.weight;
                        dr[0]["AvailableWeight"] = nut.available_weight;
                        dr[0]["Calorie"] = nut.calorie;
                        dr[0]["Protein"] = nut.protein;
                        dr[0]["Fat"] = nut.fat;
                        dr[0]["Carbohydrate"] = nut.carbohydrate;
                        dr[0]["Ash"] = nut.ash;
                        dr[0]["Carotine"] = nut.carotine;
                        dr[0]["Fibre"] = nut.fibre;
                        dr[0]["Cholesterol"] = nut.cholesterol;
                        dr[0]["VA"] = nut.vitamin.va;
                        dr[0]["VC"] = nut.vitamin.vc;
                        dr[0]["VD"] = nut.vitamin.vd;
                        dr[0]["VE"] = nut.vitamin.ve;
                        dr[0]["VB1"] = nut.vitamin.vb1;
                        dr[0]["VB2"] = nut.vitamin.vb2;
                        dr[0]["VB3"] = nut.vitamin.vb3;
                        dr[0]["VB9"] = nut.vitamin.vb9;
                        dr[0]["Ca"] = nut.metal.ca;
                        dr[0]["P"] = nut.p;
                        dr[0]["K"] = nut.metal.k;
                        dr[0]["Na"] = nut.metal.na;
                        dr[0]["Mg"] = nut.metal.mg;
                        dr[0]["Fe"] = nut.metal.fe;
                        dr[0]["Zn"] = nut.metal.zn;
                        dr[0]["Se"] = nut.metal.se;
                        dr[0]["Cu"] = nut.metal.cu;
                        dr[0]["Mn"] = nut.metal.mn;
                        //服务器ID也赋值到dtNutrition_Fake中去
                        dr[0]["server_id"] = nut.id;
                        dr[0]["store_type"] = nut.store_type;
                    }
                }
                else
                {
                    // The existing row is found by nut.id, the same key the new row receives, so
                    // fetching the same ingredient again replaces its row instead of adding a
                    // duplicate.
                    DataRow[] dr = Total.dtNutrition_Fake.Select("SysNO = '" + nut.id + "'");
                    if (dr.Length > 0)//如果向后台拉取的对象完全更新（store_type等于1）的，需要把本地已有的对象先删除
                    {
                        foreach (DataRow d in dr)
                        {
                            Total.dtNutrition_Fake.Rows.Remove(d);
                        }
                    }

                    //然后将营养成分对象新建一条出来
                    DataRow dr_nutrition = Total.dtNutrition_Fake.NewRow();
                    dr_nutrition["SysNO"] = nut.id;
                    dr_nutrition["FoodTypeSysNO"] = nut.food_type_id;
                    dr_nutrition["Name"] = nut.name;
                    dr_nutrition["AliasName"] = nut.alias;
                    dr_nutrition["Weight"] = nut.weight;
                    dr_nutrition["AvailableWeight"] = nut.available_weight;
                    dr_nutrition["Calorie"] = nut.calorie;
                    dr_nutrition["Protein"] = nut.protein;
                    dr_nutrition["Fat"] = nut.fat;
                    dr_nutrition["Carbohydrate"] = nut.carbohydrate;
                    dr_nutrition["Ash"] = nut.ash;
                    dr_nutrition["Carotine"] = nut.carotine;
                    dr_nutrition["Fibre"] = nut.fibre;
                    dr_nutrition["Cholesterol"] = nut.cholesterol;
                    dr_nutrition["VA"] = nut.vitamin.va;
                    dr_nutrition["VC"] = nut.vitamin.vc;
                    dr_nutrition["VD"] = nut.vitamin.vd;
                    dr_nutrition["VE"] = nut.vitamin.ve;
                    dr_nutrition["VB1"] = nut.vitamin.vb1;
                    dr_nutrition["VB2"] = nut.vitamin.vb2;
                    dr_nutrition["VB3"] = nut.vitamin.vb3;
                    dr_nutrition["VB9"] = nut.vitamin.vb9;
                    dr_nutrition["Ca"] = nut.metal.ca;
                    dr_nutrition["P"] = nut.p;
                    dr_nutrition["K"] = nut.metal.k;
                    dr_nutrition["Na"] = nut.metal.na;
                    dr_nutrition["Mg"] = nut.metal.mg;
                    dr_nutrition["Fe"] = nut.metal.fe;
                    dr_nutrition["Zn"] = nut.metal.zn;
                    dr_nutrition["Se"] = nut.metal.se;
                    dr_nutrition["Cu"] = nut.metal.cu;
                    dr_nutrition["Mn"] = nut.metal.mn;
                    //服务器ID也赋值到dtNutrition_Fake中去
                    dr_nutrition["server_id"] = nut.id;
                    dr_nutrition["store_type"] = nut.store_type;
                    Total.dtNutrition_Fake.Rows.Add(dr_nutrition);
                }
            }

            // Queued ingredient rows are removed only now, after every edit and insert.
            foreach (System.Data.DataRow dw in deletedNutritionlist)
            {
                Total.dtNutrition_Fake.Rows.Remove(dw);
            }

            Total.dtNutrition_Fake.AcceptChanges();//没有这一句，目前发现dt无法写入到Fake.sql，故加上
        }

        /***********************************************************后台刷新数据（重新获取班级、亲属关系、学生、家长放入内存中的Total.XXXList中）*********************************************************/
        public static void Background_Refresh()
        {
          
            // All four lists are fetched into locals before any is assigned, so a failed fetch
            // leaves every Total list as it was, and the error is only logged.
            try
            {
                List<Interface.Persistence.ClassInfo_ID> lst_Class = ClassInfoManager_bs.GetClassInfo_List();

                List<Interface.Persistence.Relationship> lst_Relationship = StudentManager_bs.GetRelationship_List();

                List<Interface.Persistence.StudentInfo> lst_Student = StudentManager_bs.GetStudentInfo_List();

                List<Interface.Persistence.RelativeInfo> lst_Relative = RelativeManager.GetRelativeInfo_List();

                // Employees, the diet tables and StudentStatusManager are not refreshed here.
                Total.ClassList = lst_Class;
                Total.RelationshipList = lst_Relationship;
                Total.StudentList = lst_Student;
                Total.RelativeList = lst_Relative;
            }
            catch (Exception error)
            {
                LogManager.WriteLog(error);//BUG
            }
        }

        ///后台下载学生头像线程
        public static void Background_DownloadPhoto()
        {
            // Returns at once. The downloads run on a thread-pool thread and write into the shared
            // StudentStatus items while other code may be reading them.
            ThreadPool.QueueUserWorkItem(delegate(Object o)
            {
                try
                {
                    foreach (StudentInfoAndroid inf in SimServer.Biz.StudentStatus.TotalStudentList)
                    {
                        // Items with an empty URL are skipped. The picture is stored as the string
                        // DownloadPicture_Base64 returns.
                        if (inf.ChildPictureURL.Length > 0)
                        {
                            inf.StudentPic = CommonOperation.DownloadPicture_Base64(inf.ChildPictureURL);
                        }
                    }

                    // Relatives come from StudentStatus.RelativeList, also typed
                    // StudentInfoAndroid. HolderPictureURL is downloaded into RelativePic.
                    foreach (StudentInfoAndroid inf in SimServer.Biz.StudentStatus.RelativeList)
                    {
                        if (inf.HolderPictureURL.Length > 0)
                        {
                            inf.RelativePic = CommonOperation.DownloadPicture_Base64(inf.HolderPictureURL);
                        }
                    }
                }
                catch (Exception error)
                {
                    // The first exception ends the whole pass, so later students and relatives
                    // keep their previous pictures.
                    LogManager.WriteLog(error);//BUG
                    return;
                }
            });
        }


        /// <summary>
        /// 释放海康DLL文件
        /// </summary>
        public static void ReleaseHIKDLLFile()
        {
            try
            {
                string f32 = Application.StartupPath + "\\HIK\\HIK32.zip";
                string f64 = Application.StartupPath + "\\HIK\\HIK64.zip";

                // IntPtr.Size is 4 only in a 32-bit process, so the extracted archive matches the
                // running process's bitness.
                if (IntPtr.Size == 4)
                {
                    if (System.IO.File.Exists(f32))
                    {
                        // Extracts straight into the startup directory. A missing archive is
                        // skipped silently, and extraction errors are only logged.
                        ZipManager.UnZip(f32, Application.StartupPath, "");
                    }
                }
                else
                {
                    if (System.IO.File.Exists(f64))
                    {
                        ZipManager.UnZip(f64, Application.StartupPath, "");
                    }
                }
            }
            catch (Exception error)
            {
                LogManager.WriteLog(error);//BUG
                return;
            }
        }
    }
}

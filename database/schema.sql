-- 数据库结构 (SQL Server)
create table sys_user (
    uid nvarchar(50) primary key,
    emp_no nvarchar(50),
    name nvarchar(50),
    passwd nvarchar(50),
    dept nvarchar(50),
    team nvarchar(50),
    accp int,
    def_dir nvarchar(200),
    bup_dir nvarchar(200),
    email nvarchar(100),
    sign_image image,
    zhicheng bit,
    cangku bit,
    chaxun bit
)
create table sys_role (
    role_code nvarchar(50) primary key,
    remark nvarchar(200),
    disabled_ bit
)
create table sys_user_role (
    user_id nvarchar(50),
    role_code nvarchar(50)
)
create table sys_role_prog (
    role_code nvarchar(50),
    prog_id nvarchar(50),
    read_ int,
    write_ int,
    delete_ int,
    approve int,
    user_id nvarchar(50),
    team_cd nvarchar(50)
)
create table sys_program (
    code nvarchar(50) primary key,
    type nvarchar(50),
    form_report int,
    ref_no nvarchar(50),
    descr nvarchar(100),
    remark nvarchar(200),
    design_by nvarchar(50),
    design_ok datetime,
    assign_to nvarchar(50),
    complete_dt datetime,
    test_by nvarchar(50),
    test_dt datetime,
    lupd_by nvarchar(50),
    lupd_dt datetime,
    apply_by nvarchar(50),
    ndate int,
    mon_start_dt datetime,
    namespace_ nvarchar(100)
)
create table sys_menu (
    menu_id int identity(1,1) primary key,
    menu_text nvarchar(50),
    menu_text_e nvarchar(50),
    p_menuid int,
    order_id int,
    prog_code nvarchar(50),
    remark nvarchar(200),
    para_value nvarchar(50),
    privi_code nvarchar(50)
)
-- 产品
create table MT_CP (
    pcode nvarchar(50) primary key,
    cus nvarchar(100),
    gg nvarchar(200),
    c_len decimal(18,2),
    ycode nvarchar(50),
    pin1 nvarchar(50),
    pin2 nvarchar(50),
    pin3 nvarchar(50),
    jd nvarchar(50),
    yaoqiu nvarchar(max),
    mkdl int,
    pic image
)
-- 原材料
create table MT_ycl (
    ycode nvarchar(50) primary key,
    ygg nvarchar(200),
    y_len decimal(18,2),
    yremark nvarchar(200),
    y_pic image
)
-- 产品工序单价
create table MT_CP_GXPrice (
    pcode nvarchar(50),
    gongxu nvarchar(50),
    danjia decimal(18,2)
)
-- 工序: mgongxu 大工序, gongxu 小工序
create table MT_Gongxu (
    mgongxu nvarchar(50),
    m_paixu decimal(18,2),
    gongxu nvarchar(50),
    paixu decimal(18,2),
    Is_Check bit,
    Is_Control bit
)
create table MT_BOM (
    pcode nvarchar(50)
)
create table MT_Customer (
    name nvarchar(100),
    addr nvarchar(200),
    tel nvarchar(50)
)
-- 生产订单
create table MT_Order (
    dno nvarchar(50) primary key,
    pcode nvarchar(50),
    qty int,
    sh_qty int,
    reser int,
    PDate datetime,
    remark nvarchar(200),
    Dstatus nvarchar(50),
    create_by nvarchar(50),
    create_dt datetime,
    update_by nvarchar(50),
    update_dt datetime
)
create table MT_Order_Barcode (
    barcode nvarchar(50) primary key,
    dno nvarchar(50),
    qty int
)
-- 生产信息: Is_Check 1 待审核, 0 有效, 2 无效
create table MT_Produce (
    id int identity(1,1) primary key,
    bacode nvarchar(50),
    gongxu nvarchar(50),
    LP_qty int,
    BL_qty int,
    price decimal(18,2),
    caozuoyuan nvarchar(50),
    create_dt datetime,
    Is_Check int
)
-- 成品库存, 原材料库存
create table MT_C_Stcok (
    pcode nvarchar(50),
    qty int
)
create table MT_Y_Stcok (
    ycode nvarchar(50),
    qty int
)
-- 入库
create table MT_in (
    dno nvarchar(50) primary key,
    sType nvarchar(50),
    dDate datetime,
    cMemo nvarchar(200),
    status nvarchar(50),
    create_by nvarchar(50),
    create_dt datetime,
    post_by nvarchar(50),
    post_dt datetime
)
create table MT_In_Detail (
    dno nvarchar(50),
    barcode nvarchar(50),
    location nvarchar(50),
    scan_by nvarchar(50),
    scan_dt datetime
)
create table MT_Stock (
    BarCode nvarchar(50) primary key,
    Package_Number nvarchar(50),
    WBS_Element nvarchar(50),
    Packaging_type nvarchar(50),
    cweight float,
    unit nvarchar(50),
    Loading_weight float,
    Length float,
    width float,
    Hight float,
    Dimension nvarchar(50),
    Handled_by nvarchar(50),
    Division nvarchar(50),
    Remark nvarchar(200),
    status nvarchar(50),
    stype nvarchar(50),
    create_by nvarchar(50),
    location nvarchar(50)
)
GO
-- 库存: 成品与原材料
create view V_MT_STOCK as
select a.pcode as 编码, b.gg as 规格, b.c_len as 长度, a.qty as 库存数量, N'成品' as 类型
from MT_C_Stcok as a left join MT_CP as b on a.pcode=b.pcode
union all
select a.ycode, b.ygg, b.y_len, a.qty, N'原材料'
from MT_Y_Stcok as a left join MT_ycl as b on a.ycode=b.ycode
GO
-- 订单所需原材料根数: (qty+sh_qty-reser)*c_len/y_len 向上取整, 无 y_len 为 0
create function dbo.get_llyl(@dno nvarchar(50), @ycode nvarchar(50))
returns int
as
begin
    return (select isnull(max(case when c.y_len>0
        then ceiling(1.0*(isnull(a.qty,0)+isnull(a.sh_qty,0)-isnull(a.reser,0))*isnull(b.c_len,0)/c.y_len) else 0 end),0)
        from MT_Order as a left join MT_CP as b on a.pcode=b.pcode left join MT_ycl as c on c.ycode=@ycode
        where a.dno=@dno)
end
GO

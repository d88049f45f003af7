-- 启动所需数据. 管理员: 用户 admin, 密码 123456
insert into sys_user(uid,name,passwd) values ('admin',N'管理员','123456')
insert into sys_role(role_code,disabled_) values (N'管理员',0)
insert into sys_user_role(user_id,role_code) values ('admin',N'管理员')
insert into sys_role_prog(role_code,prog_id,read_,write_,delete_,approve) values
(N'管理员','P1001',1,1,1,1),
(N'管理员','P1002',1,1,1,1),
(N'管理员','P1003',1,1,1,1),
(N'管理员','P2001',1,1,1,1),
(N'管理员','P2001SUP',1,1,1,1),
(N'管理员','P3001',1,1,1,1)
insert into sys_program(code,descr,namespace_) values
('P1001',N'产品信息','UIProduct'),
('P1002',N'原材料','UIProduct'),
('P1003',N'工序','UIProduct'),
('P2001',N'订单管理','UIProduct'),
('P3001',N'生产信息审核','UIProduct'),
('S1005',N'库存调整','UIProduct')
-- 菜单: 先建三个根 (menu_id 1, 2, 3), 再建其下的程序
insert into sys_menu(menu_text,p_menuid,order_id) values (N'基础资料',0,1)
insert into sys_menu(menu_text,p_menuid,order_id) values (N'生产管理',0,2)
insert into sys_menu(menu_text,p_menuid,order_id) values (N'库存管理',0,3)
insert into sys_menu(menu_text,p_menuid,order_id,prog_code,para_value) values
(N'产品信息',1,1,'P1001',null),
(N'原材料',1,2,'P1002',null),
(N'工序',1,3,'P1003',null),
(N'订单管理',2,1,'P2001',null),
(N'生产信息审核',2,2,'P3001',null),
(N'成品库存',3,1,'S1005',N'成品'),
(N'原材料库存',3,2,'S1005',N'原材料')

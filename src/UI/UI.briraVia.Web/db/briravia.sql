set client_min_messages = warning;
drop table if exists cysalinCity, briraViaRole, briraViaGroupName, approvedPayee, acpTrl, acdTrl, sysMenuMode;

create table cysalinCity (cysalinCityID text, cysalinCityName text);
insert into cysalinCity values ('01', 'Taipei'), ('02', 'Tainan');

create table briraViaRole (briraViaRoleNo text, briraViaRoleName text);
insert into briraViaRole values ('R1', 'Staff'), ('R2', 'Student');

create table briraViaGroupName (briraViaGroupNo text, briraViaGroupName text);
insert into briraViaGroupName values ('G1', 'Choir'), ('G2', 'Band');

create table approvedPayee (AbriraViaNo text, AbriraViaName text,
    AbriraViaRoleNo text, AtsbCityID text, IbriraViaGroupNo text);
insert into approvedPayee values ('P001', 'Wang Ming', 'R1', '01', 'G1'), ('P002', 'Lin Mei', 'R2', '02', 'G1'),
    ('P003', 'Chen Hua', 'R1', '02', 'G2');

-- ROC dates, most in the current month
create table acpTrl (acpTrlAbsenceNo text, acpTrlKind text, acpTrlSDate text,
    FinalFlag text, acpTrlEmpCode text, acpTrlEmpName text, acpTrlDepName text);
insert into acpTrl values
    ('T001', '1', to_char(now() - interval '1911 years', 'YYY/MM/"05"'), 'Y', 'E01', 'Wang Ming', 'Finance'),
    ('T002', '3', to_char(now() - interval '1911 years', 'YYY/MM/"06"'), 'N', 'E02', 'Lin Mei', 'Finance'),
    ('T003', '2', to_char(now() - interval '1911 years', 'YYY/MM/"07"'), 'Y', 'E01', 'Wang Ming', 'Finance'),
    ('T004', '1', '114/03/10', 'Y', 'E03', 'Chen Hua', 'Finance'),
    ('T005', '1', to_char(now() - interval '1911 years', 'YYY/MM/"08"'), 'Y', 'E04', 'Lee Kai', 'Sales');

create table acdTrl (acpTrlAbsenceNo text, acdTrlMonth text, acdTrlDay text,
    acdTrlDesc text, TotalMoney numeric(10, 2));
insert into acdTrl values ('T002', '12', '06', 'Taxi', 1200.50), ('T002', '12', '07', 'Hotel', 2000),
    ('T003', '12', '07', 'Train', 350);

create table sysMenuMode (MenuID text, ModeName text, ModeValue text);
insert into sysMenuMode values ('M01', 'TrlType', '1'), ('M02', 'TrlType', '2');

-- Stand-in for a site's own GAM database as it stands before this reorganization: the 18 tables
-- that reorg.cs counts, each with a key and the column that its block alters, User without the
-- five new columns, no UserProp, and a few rows. Loading it again starts afresh.
DROP DATABASE IF EXISTS gam;
CREATE DATABASE gam;
CREATE TABLE gam.RoleAppTypePrmProp (Id INT PRIMARY KEY, RoleAppTypePrmPropValue VARCHAR(256));
CREATE TABLE gam.AppMenuProp (Id INT PRIMARY KEY, APPMnuPropValue VARCHAR(256));
CREATE TABLE gam.AppMenuOptionProp (Id INT PRIMARY KEY, AppMnuOptPropValue VARCHAR(256));
CREATE TABLE gam.RoleProp (Id INT PRIMARY KEY, RolePropValue VARCHAR(256));
CREATE TABLE gam.ApplicationProp (Id INT PRIMARY KEY, AppPropValue VARCHAR(256));
CREATE TABLE gam.RepositoryProp (Id INT PRIMARY KEY, RepPropVal VARCHAR(256));
CREATE TABLE gam.User (UserGUID CHAR(40) PRIMARY KEY, UserName VARCHAR(100));
CREATE TABLE gam.UserAtt (Id INT PRIMARY KEY, UserAttVal VARCHAR(256));
CREATE TABLE gam.UserAttMultiValue (Id INT PRIMARY KEY, UserAttMVVal VARCHAR(256));
CREATE TABLE gam.AuthenticationTypeProp (Id INT PRIMARY KEY, AutTypePropValue VARCHAR(256));
CREATE TABLE gam.AppPermissionProp (Id INT PRIMARY KEY, AppPrmPropValue VARCHAR(256));
CREATE TABLE gam.RoleAppPrmProp (Id INT PRIMARY KEY, RoleAppPrmPropValue VARCHAR(256));
CREATE TABLE gam.UserAppPrmProp (Id INT PRIMARY KEY, UserAppPrmPropValue VARCHAR(256));
CREATE TABLE gam.SecurityPolicyProp (Id INT PRIMARY KEY, SecPolPropValue VARCHAR(256));
CREATE TABLE gam.UserMemAppRoleProp (Id INT PRIMARY KEY, UserMemAppRolePropValue VARCHAR(256));
CREATE TABLE gam.UserMemRoleProp (Id INT PRIMARY KEY, UserMemRolePropValue VARCHAR(256));
CREATE TABLE gam.EventSuscriptionProp (Id INT PRIMARY KEY, EveSusPropValue VARCHAR(256));
CREATE TABLE gam.UserRepositoryProp (Id INT PRIMARY KEY, UserRepPropValue VARCHAR(256));
INSERT INTO gam.User VALUES ('a1', 'admin'), ('a2', 'guest'), ('a3', 'operator');
INSERT INTO gam.UserAtt VALUES (1, 'Spanish'), (2, 'English');
INSERT INTO gam.RoleProp VALUES (1, 'Administrator');
INSERT INTO gam.ApplicationProp VALUES (1, 'https'), (2, 'web'), (3, 'Modern'), (4, 'true');
INSERT INTO gam.SecurityPolicyProp VALUES (1, '30'), (2, '8'), (3, '5'), (4, '90'), (5, 'false');

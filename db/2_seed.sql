-- The rows UID08028A needs to run: masters, a few work orders, the system settings.

INSERT INTO ZUODTPTM VALUES ('WO', 'Assembly work order'), ('WR', 'Rework order');
INSERT INTO ZNCOMPTM VALUES ('C01', 'Main company'), ('C02', 'Second company');
INSERT INTO CENTERM VALUES ('CT01', 'Assembly line 1'), ('CT02', 'Assembly line 2');
INSERT INTO MORHDTM VALUES ('MO000001'), ('MO000002');
INSERT INTO MORDTLM VALUES ('MO000001-01', 'MO000001', 'P-1000'), ('MO000002-01', 'MO000002', 'P-2000');
INSERT INTO PARTBLM VALUES ('P-1000', 'Gear box', 'Gear box, 5 speed', 'PCS'), ('P-2000', 'Pump unit', 'Pump unit, 2 kW', 'SET'), ('P-3000', 'Control panel', 'Control panel, steel', 'PCS');

INSERT INTO WORHDTM (WO_NO, ODTP_XREV, ODTP_STATUS, ODTP_CODE, COMP_CODE, CTR_CODE, MO_DT, MO_NO, ITEM_NO, ASSM_REQ_QTY, ASSM_FG_QTY, ASSM_REQ_DATE, ITEM_REQ_DATE, WO_ODTP_RMKS, ZADD_DATE, ZADD_USER) VALUES
    ('WO000001', 0, 'Draft', 'WO', 'C01', 'CT02', 'MO000002-01', 'MO000002', 'P-2000', 10, 0, '2026-01-15', '2026-01-10', 'Order 1', '2026-01-02 08:00:00', 'ADMIN'),
    ('WO000002', 0, 'Draft', 'WO', 'C01', 'CT01', '', '', 'P-3000', 20, 0, '2026-02-15', '2026-02-10', 'Order 2', '2026-01-02 08:00:00', 'ADMIN'),
    ('WO000003', 0, 'Draft', 'WO', 'C01', 'CT02', 'MO000001-01', 'MO000001', 'P-1000', 30, 0, '2026-03-15', '2026-03-10', 'Order 3', '2026-01-02 08:00:00', 'ADMIN'),
    ('WO000004', 0, 'Released', 'WO', 'C01', 'CT01', 'MO000002-01', 'MO000002', 'P-2000', 40, 0, '2026-04-15', '2026-04-10', 'Order 4', '2026-01-02 08:00:00', 'ADMIN'),
    ('WO000005', 0, 'Draft', 'WO', 'C01', 'CT02', '', '', 'P-3000', 50, 0, '2026-05-15', '2026-05-10', 'Order 5', '2026-01-02 08:00:00', 'ADMIN'),
    ('WO000006', 0, 'Draft', 'WO', 'C01', 'CT01', 'MO000001-01', 'MO000001', 'P-1000', 60, 0, '2026-06-15', '2026-06-10', 'Order 6', '2026-01-02 08:00:00', 'ADMIN'),
    ('WO000007', 0, 'Draft', 'WO', 'C01', 'CT02', 'MO000002-01', 'MO000002', 'P-2000', 70, 0, '2026-07-15', '2026-07-10', 'Order 7', '2026-01-02 08:00:00', 'ADMIN'),
    ('WO000008', 0, 'Released', 'WO', 'C01', 'CT01', '', '', 'P-3000', 80, 0, '2026-08-15', '2026-08-10', 'Order 8', '2026-01-02 08:00:00', 'ADMIN'),
    ('WO000009', 0, 'Draft', 'WO', 'C01', 'CT02', 'MO000001-01', 'MO000001', 'P-1000', 90, 0, '2026-09-15', '2026-09-10', 'Order 9', '2026-01-02 08:00:00', 'ADMIN'),
    ('WO000010', 0, 'Draft', 'WO', 'C01', 'CT01', 'MO000002-01', 'MO000002', 'P-2000', 100, 0, '2026-10-15', '2026-10-10', 'Order 10', '2026-01-02 08:00:00', 'ADMIN'),
    ('WO000011', 0, 'Draft', 'WO', 'C01', 'CT02', '', '', 'P-3000', 110, 0, '2026-11-15', '2026-11-10', 'Order 11', '2026-01-02 08:00:00', 'ADMIN'),
    ('WO000012', 0, 'Released', 'WO', 'C01', 'CT01', 'MO000001-01', 'MO000001', 'P-1000', 120, 0, '2026-12-15', '2026-12-10', 'Order 12', '2026-01-02 08:00:00', 'ADMIN'),
    ('WO000013', 0, 'Draft', 'WO', 'C01', 'CT02', 'MO000002-01', 'MO000002', 'P-2000', 130, 0, '2026-01-15', '2026-01-10', 'Order 13', '2026-01-02 08:00:00', 'ADMIN'),
    ('WO000014', 0, 'Draft', 'WO', 'C01', 'CT01', '', '', 'P-3000', 140, 0, '2026-02-15', '2026-02-10', 'Order 14', '2026-01-02 08:00:00', 'ADMIN'),
    ('WO000015', 0, 'Draft', 'WO', 'C01', 'CT02', 'MO000001-01', 'MO000001', 'P-1000', 150, 0, '2026-03-15', '2026-03-10', 'Order 15', '2026-01-02 08:00:00', 'ADMIN'),
    ('WO000016', 0, 'Released', 'WO', 'C01', 'CT01', 'MO000002-01', 'MO000002', 'P-2000', 160, 0, '2026-04-15', '2026-04-10', 'Order 16', '2026-01-02 08:00:00', 'ADMIN'),
    ('WO000017', 0, 'Draft', 'WO', 'C01', 'CT02', '', '', 'P-3000', 170, 0, '2026-05-15', '2026-05-10', 'Order 17', '2026-01-02 08:00:00', 'ADMIN'),
    ('WO000018', 0, 'Draft', 'WO', 'C01', 'CT01', 'MO000001-01', 'MO000001', 'P-1000', 180, 0, '2026-06-15', '2026-06-10', 'Order 18', '2026-01-02 08:00:00', 'ADMIN');
INSERT INTO WORDTLM VALUES ('WO000001', 1, 'P-1100'), ('WO000001', 2, 'P-1200'), ('WO000002', 1, 'P-2100');
INSERT INTO ZZHDKEY VALUES ('C01', 'WO', 'WO', 18);

-- DEMO stands in for a signed-in ADMIN; GUEST for a user who may only look.
INSERT INTO ZZLIVE VALUES ('DEMO', 'ADMIN', 'EN'), ('GUEST', 'GUEST', 'EN');
INSERT INTO ZZDOCSPM VALUES ('UID08028A', 'ADMIN', 'ACCESS'), ('UID08028A', 'ADMIN', 'ADDNEW'), ('UID08028A', 'ADMIN', 'UPDATE'), ('UID08028A', 'ADMIN', 'DELETE'), ('UID08028A', 'ADMIN', 'SECURITY_CODE'), ('UID08028A', 'GUEST', 'ACCESS');
INSERT INTO ZZSETTING VALUES ('ZZOrderByAsc', 'YES'), ('ZZLOOKUP_ANY_COLUMN', 'YES');

-- New gives a clean form: an empty key, Draft, empty codes, quantities and dates.
INSERT INTO ZZDEFAULT VALUES
    ('UID08028A', 'WO_NO', ''),
    ('UID08028A', 'ODTP_XREV', '0'),
    ('UID08028A', 'ODTP_STATUS', 'Draft'),
    ('UID08028A', 'ODTP_CODE', ''),
    ('UID08028A', 'COMP_CODE', ''),
    ('UID08028A', 'CTR_CODE', ''),
    ('UID08028A', 'MO_DT', ''),
    ('UID08028A', 'MO_NO', ''),
    ('UID08028A', 'ITEM_NO', ''),
    ('UID08028A', 'ASSM_NAME01', ''),
    ('UID08028A', 'UOM_CODE', ''),
    ('UID08028A', 'ASSM_NAME02', ''),
    ('UID08028A', 'ASSM_REQ_QTY', ''),
    ('UID08028A', 'ASSM_FG_QTY', ''),
    ('UID08028A', 'ASSM_REQ_DATE', ''),
    ('UID08028A', 'ITEM_REQ_DATE', ''),
    ('UID08028A', 'WO_ODTP_RMKS', '');

INSERT INTO ZZSQL VALUES ('QID08028A', 'SELECT WORHDTM.WO_NO, WORHDTM.ODTP_STATUS, WORHDTM.ODTP_CODE, WORHDTM.COMP_CODE, WORHDTM.CTR_CODE, WORHDTM.MO_DT, WORHDTM.MO_NO, WORHDTM.ITEM_NO, WORHDTM.WO_ODTP_RMKS FROM WORHDTM', 'WORHDTM.WO_NO');

-- The BASIC toolbar; an empty VIEW_STATUS of the window counts as VIEW.
INSERT INTO ZZBTNS (BTNS_CODE, BTN_CODE, BTN_CLASS_CODE, LABEL_ID, EVENT_ARGS, EVENT_STATUS, VIEW_STATUS, DATA_STATUS, ORDINAL) VALUES
    ('BASIC', 'FIRST', 'BASIC', 'lbl_FIRST', 'RETRIEVE;FIRST', 'VIEW', 'VIEW', '', 1),
    ('BASIC', 'PREV', 'BASIC', 'lbl_PREV', 'RETRIEVE;PREV', 'VIEW', 'VIEW', '', 2),
    ('BASIC', 'NEXT', 'BASIC', 'lbl_NEXT', 'RETRIEVE;NEXT', 'VIEW', 'VIEW', '', 3),
    ('BASIC', 'LAST', 'BASIC', 'lbl_LAST', 'RETRIEVE;LAST', 'VIEW', 'VIEW', '', 4),
    ('BASIC', 'NEW', 'BASIC', 'lbl_NEW', 'DEFAULT', 'ADDNEW', 'VIEW', '', 5),
    ('BASIC', 'EDIT', 'BASIC', 'lbl_EDIT', 'RETRIEVE', 'UPDATE', 'VIEW', 'Verified', 6),
    ('BASIC', 'DELETE', 'BASIC', 'lbl_DELETE', 'DELETE', 'VIEW', 'VIEW', 'Verified', 7),
    ('BASIC', 'SAVE_ADDNEW', 'BASIC', 'lbl_SAVE', 'ADDNEW', 'VIEW', 'ADDNEW', '', 8),
    ('BASIC', 'SAVE_UPDATE', 'BASIC', 'lbl_SAVE', 'UPDATE', 'VIEW', 'UPDATE', '', 9),
    ('BASIC', 'CANCEL', 'BASIC', 'lbl_CANCEL', 'RETRIEVE;CANCEL', 'VIEW', 'ADDNEW,UPDATE', '', 10);

-- One custom field, and the item date that waits for the assembly date.
INSERT INTO ZZCDF VALUES ('UID08028A', 'PRIORITY', 'Priority', 'N', 3, 0, 'ADDNEW,UPDATE', 'YES', '', 119000);
INSERT INTO ZZDEPEND VALUES ('UID08028A', 'Txt_WORHDTM_ITEM_REQ_DATE', 'Txt_WORHDTM_ASSM_REQ_DATE');

INSERT INTO ZZCAPTION VALUES
    ('UID08028A', 'UID08028A', 'Assembly Work Order'),
    ('UID08028A', 'lbl_ZZLOOKUP_ANY_COLUMN', 'Any column'),
    ('UID08028A', 'lbl_WO_NO', 'Work order'),
    ('UID08028A', 'lbl_ODTP_XREV', 'Revision'),
    ('UID08028A', 'lbl_ODTP_STATUS', 'Status'),
    ('UID08028A', 'lbl_ODTP_CODE', 'Order type'),
    ('UID08028A', 'lbl_COMP_CODE', 'Company'),
    ('UID08028A', 'lbl_CTR_CODE', 'Center'),
    ('UID08028A', 'lbl_MO_DT', 'MO line'),
    ('UID08028A', 'lbl_MO_NO', 'MO number'),
    ('UID08028A', 'lbl_ASSM_NO', 'Assembly'),
    ('UID08028A', 'lbl_ITEM_NO', 'Assembly'),
    ('UID08028A', 'lbl_WO_ODTP_RMKS', 'Remarks'),
    ('UID08028A', 'lbl_ASSM_NAME01', 'Name'),
    ('UID08028A', 'lbl_UOM_CODE', 'UOM'),
    ('UID08028A', 'lbl_ASSM_NAME02', 'Description'),
    ('UID08028A', 'lbl_ASSM_REQ_QTY', 'Required qty'),
    ('UID08028A', 'lbl_ASSM_FG_QTY', 'Finished qty'),
    ('UID08028A', 'lbl_ASSM_REQ_DATE', 'Required date'),
    ('UID08028A', 'lbl_ITEM_REQ_DATE', 'Item date'),
    ('UID08028A', 'lbl_USECURITY_CODE1', 'Security code 1'),
    ('UID08028A', 'lbl_USECURITY_CODE2', 'Security code 2'),
    ('UID08028A', 'lbl_USECURITY_CODE3', 'Security code 3'),
    ('UID08028A', 'lbl_USECURITY_CODE4', 'Security code 4'),
    ('UID08028A', 'lbl_USECURITY_CODE5', 'Security code 5'),
    ('UID08028A', 'lbl_USECURITY_CODE6', 'Security code 6'),
    ('UID08028A', 'lbl_USECURITY_RIGHT', 'Security right'),
    ('UID08028A', 'lbl_USTAGE_CODE', 'Stage'),
    ('UID08028A', 'lbl_UZADD_DATE', 'Added on'),
    ('UID08028A', 'lbl_UZADD_USER', 'Added by'),
    ('UID08028A', 'lbl_UZCHG_DATE', 'Changed on'),
    ('UID08028A', 'lbl_UZCHG_USER', 'Changed by'),
    ('UID08028A', 'lbl_UXDIR_CODE', 'Folder'),
    ('UID08028A', 'lbl_XUID_CODE', 'Screen'),
    ('UID08028A', 'lbl_LOOKUP', 'Search'),
    ('UID08028A', 'lbl_FIRST', 'First'),
    ('UID08028A', 'lbl_PREV', 'Prev'),
    ('UID08028A', 'lbl_NEXT', 'Next'),
    ('UID08028A', 'lbl_LAST', 'Last'),
    ('UID08028A', 'lbl_NEW', 'New'),
    ('UID08028A', 'lbl_EDIT', 'Edit'),
    ('UID08028A', 'lbl_DELETE', 'Delete'),
    ('UID08028A', 'lbl_SAVE', 'Save'),
    ('UID08028A', 'lbl_CANCEL', 'Cancel'),
    ('', 'lbl_Date_Column_Title', 'yyyy-mm-dd'),
    ('', 'DataMiss', 'is required'),
    ('', 'DataNotFd', 'not found'),
    ('', 'DataExist', 'already exists'),
    ('', 'DataEOF', 'no next record'),
    ('', 'DataBOF', 'no previous record'),
    ('', 'DataBlank', 'no records'),
    ('', 'NotAccessRight', 'no access right'),
    ('', 'NotAddnewRight', 'no right to add'),
    ('', 'NotUpdateRight', 'no right to change'),
    ('', 'NotDeleteRight', 'no right to delete');

#!/usr/bin/env python3
"""Drives the running site (./start.sh) over HTTP as a browser does, on the seed data of db/briravia.sql."""
import calendar, datetime, http.cookiejar, json, re, urllib.parse, urllib.request

BASE = "http://127.0.0.1:8080/"
PAYEE, TRAVEL = "WebUI/PayeeData/Payee.aspx", "merge_pay_dt_detail/Travel.aspx"


class Browser:
    def __init__(self, path):
        self.opener = urllib.request.build_opener(urllib.request.HTTPCookieProcessor(http.cookiejar.CookieJar()))
        self.open(path)

    def open(self, path, data=None):
        self.path, self.page = path, self.opener.open(BASE + path, data).read().decode()
        return self.page

    def search(self, **fields):
        """Posts the form back with its hidden fields, text boxes and drop-downs (reset), as btnSearch does."""
        form = dict(re.findall(r'name="(__\w+)" id="\w+" value="([^"]*)"', self.page))
        form.update((n, v) for v, n in re.findall(r'<input type="text" (?:value="([^"]*)" )?name="(\w+)"', self.page))
        form.update((n, "") for n in re.findall(r'<select name="(\w+)"', self.page))
        form.update(fields, btnSearch="Search")
        return rows(self.open(self.path, urllib.parse.urlencode(form).encode()))


def rows(page):
    return re.findall(r"/>\s*</td><td>(\w+)</td>", page)


def ajax(query):
    return urllib.request.urlopen(BASE + "AjaxService/ajax01.aspx" + query).read().decode()


def details(number, kind):
    result = json.loads(ajax("?acpTrlAbsenceNo=%s&acpTrlKind=%s" % (number, kind)))
    assert result["success"] == (result["List_trlData"] is not None), result
    return result["List_trlData"]


def test_ajax_kind_rule_and_money():
    data = details("T002", 1)
    assert [(d["acpTrlKind"], d["acdTrlDay"], d["acdTrlDesc"], d["TotalMoney"]) for d in data] == [("3", "06", "Taxi", 1200), ("3", "07", "Hotel", 2000)], data
    assert details("T002", 2) is None
    assert [d["acdTrlDesc"] for d in details("T003", 2)] == ["Train"]
    assert len(details("T002", 9)) == 2
    assert ajax("?acpTrlKind=1") == ""


def test_payee_first_load_lists_all():
    page = Browser(PAYEE).page
    assert rows(page) == ["P001", "P002", "P003"], rows(page)
    for item in ('"">.....', '"01">Taipei', '"02">Tainan', '"R1">Staff', '"R2">Student', '"G1">Choir', '"G2">Band'):
        assert 'value=' + item in page, item


def test_payee_search_filters():
    b = Browser(PAYEE)
    assert b.search(ddlCity="02") == ["P002", "P003"]
    assert b.search(ddlbriraViaRole="R1", txtbriraViaName="Hua") == ["P003"]
    assert b.search(txtbriraViaName="") == ["P001", "P002", "P003"]


def test_travel_first_load_with_menu():
    page = Browser(TRAVEL + "?MenuID=M01").page
    today = datetime.date.today()
    roc = "%03d/%02d/" % (today.year - 1911, today.month)
    assert 'value="%s01" name="txtacpTrlSDate"' % roc in page
    assert 'value="%s%02d" name="txtacpTrlEDate"' % (roc, calendar.monthrange(today.year, today.month)[1]) in page
    assert 'value="Finance" name="txtacpTrlDepName"' in page
    assert rows(page) == ["T001"], rows(page)


def test_travel_search_keeps_menu_kind():
    b = Browser(TRAVEL + "?MenuID=M02")
    assert rows(b.page) == ["T003"], rows(b.page)
    assert b.search(txtacpTrlEmpName="Lin") == []
    b = Browser(TRAVEL + "?MenuID=M01")
    assert b.search(txtacpTrlSDate="114/01/01", txtacpTrlEDate="114/12/31", txtacpTrlEmpName="Chen") == ["T004"]


def test_travel_without_menu_lists_every_kind():
    assert rows(Browser(TRAVEL).page) == ["T001", "T002", "T003"]


passed = failed = 0
for name, fn in list(globals().items()):
    if name.startswith("test_"):
        try:
            fn()
            passed += 1
            print("ok", name)
        except Exception as e:
            failed += 1
            print("FAIL", name, repr(e)[:2000])
print("%d passed, %d failed" % (passed, failed))
exit(1 if failed else 0)

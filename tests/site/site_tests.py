"""The site's jobs, through nginx and fastcgi-mono-server4 as a browser calls them, on the
program that start.sh runs (its database, its SMTP recorder)."""
import http.cookiejar
import json
import os
import re
import sqlite3
import time
import unittest
import urllib.error
import urllib.parse
import urllib.request

ROOT = os.path.dirname(os.path.dirname(os.path.dirname(os.path.abspath(__file__))))
SITE = 'http://127.0.0.1:8080'
SERVICES = 'http://127.0.0.1:8081/'
DATABASE = os.path.join(ROOT, 'CalsaTix.BIZ.Component', 'bin', 'Debug', 'net48', 'calsatix.db')
MAIL_LOG = os.path.join(ROOT, 'run', 'smtp.log')
SIGN_IN = '/Security/Login.aspx'


def setUpModule():
    """Waits for the program that start.sh is starting (the first page also compiles the site)."""
    for _ in range(120):
        try:
            urllib.request.urlopen(SITE + SIGN_IN, timeout=30)
            return
        except OSError:
            time.sleep(1)


def unique(prefix):
    return prefix + str(time.time_ns())


def query(sql, *values):
    with sqlite3.connect(DATABASE) as db:
        return db.execute(sql, values).fetchall()


def new_licence(devices=2, layouts=2, days=30):
    with sqlite3.connect(DATABASE) as db:
        return db.execute('INSERT INTO License (NoOfDevices, NoOfLayouts, MaximumStorage, NoOfDays) VALUES (?, ?, 100, ?)',
                          (devices, layouts, days)).lastrowid


class NoRedirect(urllib.request.HTTPRedirectHandler):
    def redirect_request(self, *args):
        return None


class Browser:
    """One browser: its own cookies, redirects not followed."""

    def __init__(self):
        self.opener = urllib.request.build_opener(urllib.request.HTTPCookieProcessor(http.cookiejar.CookieJar()), NoRedirect)

    def open(self, path, data=None, headers=None):
        request = urllib.request.Request(SITE + path, data=data, headers=headers or {})
        try:
            response = self.opener.open(request)
        except urllib.error.HTTPError as error:
            response = error
        return response.status, response.headers.get('Location'), response.read().decode('utf-8')

    def get(self, path):
        return self.open(path)

    def post(self, path, fields):
        return self.open(path, urllib.parse.urlencode(fields).encode())

    def postback(self, path, fields, target=''):
        """Posts the page's own form back, as its button or link button does."""
        page = self.get(path)[2]
        form = dict(re.findall(r'<input type="hidden" name="(__\w+)" id="\w+" value="([^"]*)"', page))
        form.update(fields)
        form['__EVENTTARGET'] = target
        return self.post(path, form)

    def method(self, name, **arguments):
        """A page method of /WebService/WebMethods.aspx, called as ASP.NET AJAX calls it."""
        body = self.open('/WebService/WebMethods.aspx/' + name, json.dumps(arguments).encode(),
                         {'Content-Type': 'application/json; charset=utf-8'})[2]
        return json.loads(body)['d']

    def sign_in(self, name, password):
        return self.post(SIGN_IN, {'username': name, 'password': password})


def registered(licence=None):
    """A browser whose user registered through the page method (which signs it in), with a licence if given."""
    browser, name = Browser(), unique('site')
    user = json.loads(browser.method('Register', User_Name=name, Password='pw', Email=name + '@mail.test'))
    if licence:
        browser.method('InsertUserLicence', Licence_ID=licence)
        time.sleep(1.1)  # the licence counts from the second it was stored in
    return browser, name, user['USR_ID']


class SiteTests(unittest.TestCase):
    """The pages: sign-in and sign-out, mail, language, links and the membership pages."""

    def test_pages_without_a_session_go_to_sign_in(self):
        browser = Browser()
        for page in ['/Default.aspx', '/home.aspx', '/UserLayouts.aspx', '/DevicesLayouts.aspx', '/PlayList.aspx',
                     '/UserFiles.aspx', '/userDevices.aspx', '/Security/ChangePassword.aspx', '/Security/License.aspx']:
            self.assertEqual((302, SIGN_IN), browser.get(page)[:2], page)
        for page in [SIGN_IN, '/Security/ForgotPassword.aspx', '/Security/Register.aspx']:
            self.assertEqual(200, browser.get(page)[0], page)

    def test_sign_in_goes_by_licence_and_sign_out_ends_the_session(self):
        _, licensed, _ = registered(new_licence())
        _, unlicensed, _ = registered()
        browser = Browser()
        button = browser.get(SIGN_IN)[2]  # a browser's Sign in asks ValidateLogin first; these tests post behind it
        self.assertIn('onclick="return ValidateLogin(this.form);"', button)
        self.assertIn("'/WebService/WebMethods.aspx/ValidateLogin'", button)
        self.assertEqual('/UserLayouts.aspx', browser.sign_in(licensed, 'pw')[1])
        page = browser.get('/UserLayouts.aspx')[2]
        self.assertIn('Welcome ' + licensed, page)
        self.assertIn('lnk_SignOut', page)
        self.assertIn('lnk_ChangePasswd', page)
        self.assertEqual((302, SIGN_IN), browser.postback('/home.aspx', {}, 'Header1$lnk_SignOut')[:2])
        self.assertEqual((302, SIGN_IN), browser.get('/home.aspx')[:2])
        browser.sign_in(licensed, 'pw')
        self.assertEqual((302, '/Security/Login.aspx'), browser.postback('/UserLayouts.aspx', {}, 'lnkLogOut')[:2])
        self.assertEqual((302, SIGN_IN), browser.get('/UserLayouts.aspx')[:2])
        self.assertEqual('/Security/License.aspx', Browser().sign_in(unlicensed, 'pw')[1])
        wrong = Browser()
        self.assertIn('EnableMenu(false)', wrong.sign_in(licensed, 'wrong')[2])
        self.assertEqual((302, SIGN_IN), wrong.get('/home.aspx')[:2])

    def test_forgot_password_mails_the_password_to_a_known_address_only(self):
        _, name, _ = registered()
        sent = os.path.getsize(MAIL_LOG)
        page = Browser().postback('/Security/ForgotPassword.aspx', {'txtEmail': name + '@mail.test', 'btn_Send': 'Send'})[2]
        self.assertIn('SuccessMessage();', page)
        time.sleep(0.5)
        with open(MAIL_LOG, encoding='utf-8', errors='replace') as log:
            mail = log.read()[sent:]
        self.assertIn('To: ' + name + '@mail.test', mail)
        self.assertIn('Your password Is :     pw', mail)
        sent = os.path.getsize(MAIL_LOG)
        page = Browser().postback('/Security/ForgotPassword.aspx', {'txtEmail': 'nobody@mail.test', 'btn_Send': 'Send'})[2]
        self.assertIn('FailMessage();', page)
        time.sleep(0.5)
        self.assertEqual(sent, os.path.getsize(MAIL_LOG))

    def test_service_mail_goes_to_users_only(self):
        _, name, _ = registered()
        mail = SERVICES + 'SecurityFinder/sendMail(to=%s,subject=Hello,body=Opening%%20hours)'
        sent = os.path.getsize(MAIL_LOG)
        urllib.request.urlopen(mail % (name + '%40mail.test'))
        time.sleep(0.5)
        with open(MAIL_LOG, encoding='utf-8', errors='replace') as log:
            self.assertIn('To: ' + name + '@mail.test', log.read()[sent:])
        sent = os.path.getsize(MAIL_LOG)
        self.assertRaises(urllib.error.HTTPError, urllib.request.urlopen, mail % 'nobody%40mail.test')
        time.sleep(0.5)
        self.assertEqual(sent, os.path.getsize(MAIL_LOG))

    def test_the_lang_choice_sets_the_culture(self):
        browser, name, _ = registered()
        page = browser.get('/home.aspx?lang=ar')[2]
        self.assertIn('style_ar.css', page)
        self.assertIn('مرحبا ' + name, page)
        self.assertIn('مرحبا ' + name, browser.get('/home.aspx')[2])
        self.assertIn('Welcome ' + name, browser.get('/home.aspx?lang=en')[2])
        self.assertIn('style.css', browser.get('/home.aspx')[2])
        status, _, page = Browser().open(SIGN_IN, headers={'Accept-Language': 'ar;q=0.8'})
        self.assertEqual(200, status)
        self.assertIn('style_ar.css', page)

    def test_the_pages_open_and_their_links_lead_on(self):
        browser, _, _ = registered(new_licence())
        for page, title in [('/Default.aspx', 'Schedules'), ('/home.aspx', 'Home'), ('/UserLayouts.aspx', 'Layouts'),
                            ('/DevicesLayouts.aspx', 'Devices and layouts'), ('/PlayList.aspx', 'Playlists'),
                            ('/UserFiles.aspx', 'Files'), ('/userDevices.aspx', 'Device groups'),
                            ('/Security/Register.aspx', 'Register'), ('/Security/ChangePassword.aspx', 'Change password'),
                            ('/Security/License.aspx', 'Licence')]:
            status, _, body = browser.get(page)
            self.assertEqual(200, status, page)
            self.assertIn('<h1>' + title + '</h1>', body)
        self.assertEqual('/Security/Login.aspx', browser.postback('/Security/Register.aspx', {}, 'lnkLogIn')[1])
        self.assertEqual('/Security/ForgotPassword.aspx', browser.postback(SIGN_IN, {}, 'LinkButton1')[1])
        self.assertEqual('/Security/ChangePassword.aspx', browser.postback(SIGN_IN, {}, 'lnk_Chng')[1])

    def test_membership_users_register_and_log_in(self):
        def register(browser, name, return_url):
            step = 'RegisterUser$ctl02$'
            return browser.postback('/Account/Register.aspx?ReturnUrl=' + return_url, {
                step + 'UserName': name, step + 'Password': 'secret#1', step + 'ConfirmPassword': 'secret#1',
                step + 'Email': name + '@mail.test', step + 'Question': 'q', step + 'Answer': 'a',
                'RegisterUser$CustomNavigationTemplateContainerID0$StepNextButtonButton': 'Create User'})
        name, browser = unique('member'), Browser()
        status, location, _ = register(browser, name, '%2fhome.aspx')
        self.assertEqual((302, '/home.aspx'), (status, location))
        self.assertEqual('/', register(Browser(), unique('member'), 'http%3a%2f%2fexample.test%2f')[1])
        self.assertEqual(200, browser.get('/Account/ChangePassword.aspx')[0])
        other = Browser()
        self.assertEqual(302, other.get('/Account/ChangePassword.aspx')[0])
        status, _, _ = other.postback('/Account/Login.aspx', {'LoginUser$UserName': name, 'LoginUser$Password': 'secret#1',
                                                              'LoginUser$LoginButton': 'Log In'})
        self.assertEqual(302, status)
        self.assertEqual(200, other.get('/Account/ChangePassword.aspx')[0])


class PageMethodTests(unittest.TestCase):
    """The page methods, from a signed-in session through the services to the database."""

    def test_accounts(self):
        browser, name, user = registered()
        self.assertEqual([], browser.method('SelectAllUserFiles'))
        password = query('SELECT Password FROM Users WHERE ID = ?', user)[0][0]
        self.assertEqual('', browser.method('ChangePassword', NewPassword='new', OldPassword='wrong'))
        self.assertEqual(password, query('SELECT Password FROM Users WHERE ID = ?', user)[0][0])
        self.assertEqual(user, json.loads(browser.method('ChangePassword', NewPassword='new', OldPassword='pw'))['USR_ID'])
        self.assertNotEqual(password, query('SELECT Password FROM Users WHERE ID = ?', user)[0][0])
        self.assertEqual('/Security/License.aspx', Browser().sign_in(name, 'new')[1])
        self.assertEqual('', Browser().method('Register', User_Name=name, Password='pw', Email='other' + name + '@mail.test'))
        self.assertEqual('-1', browser.method('ValidateLogin', UserName=name, Password='new'))
        other = unique('a&b=c ')
        self.assertEqual(other, json.loads(Browser().method('Register', User_Name=other, Password='p&w #1', Email=other.strip() + '@mail.test'))['UserName'])
        self.assertEqual('/Security/License.aspx', Browser().sign_in(other, 'p&w #1')[1])

    def test_licences(self):
        licence = new_licence(devices=3)
        browser, _, user = registered()
        self.assertIn({'Licence_Id': licence, 'NoOfDevices': 3, 'NoOfLayouts': 2, 'MaximumStorage': 100, 'NoOfDays': 30},
                      browser.method('GetAvailableLicences'))
        self.assertEqual(licence, json.loads(browser.method('InsertUserLicence', Licence_ID=licence))['LCN_ID'])
        self.assertEqual(3, len(query('SELECT ID FROM User_Devices WHERE USR_ID = ? AND LCN_ID = ?', user, licence)))
        self.assertEqual(3, len(browser.method('SelectAllUserDevicesDetailed')))

    def test_files(self):
        browser, _, _ = registered()
        browser.method('InsertUserLink', Link='http://example.test/page')
        files = browser.method('SelectAllUserFiles')
        self.assertEqual([('http://example.test/page', 'Link')], [(f['FileName'], f['FileType']) for f in files])
        self.assertEqual(files, browser.method('SelectAllUserFilesByType', FileType='H'))
        self.assertEqual([], browser.method('SelectAllUserFilesByType', FileType='I'))
        browser.method('DeleteUserFile', File_ID=files[0]['ID'])
        self.assertEqual([], browser.method('SelectAllUserFiles'))
        self.assertEqual('Y', query('SELECT Deleted FROM User_Files WHERE ID = ?', files[0]['ID'])[0][0])

    def test_layouts(self):
        self.assertEqual('-1', registered()[0].method('AddNewLayout', LayoutTitle='Lobby'))
        browser, _, user = registered(new_licence(devices=1, layouts=1))
        layout = browser.method('AddNewLayout', LayoutTitle='Lobby')
        self.assertEqual('0', browser.method('AddNewLayout', LayoutTitle='More'))
        self.assertEqual(layout, browser.method('SaveUserLayout', LayoutID=layout, LayoutType='3', LayoutTitle='Hall'))
        self.assertEqual([(int(layout), 'Hall', '3')], [(l['ID'], l['Title'], l['LayoutType']) for l in browser.method('SelectAllUserLayouts')])
        self.assertEqual(user, browser.method('SelectLayoutByID', Layout_ID=layout)['USR_ID'])
        self.assertEqual('Hall', browser.method('SelectLayoutTitleByID', Layout_ID=layout).strip())
        browser.method('InsertSchedule', schedule={'LOT_ID': int(layout), 'SCD_Name': 'All day', 'GRP_ID': 0})
        device = query('SELECT ID FROM User_Devices WHERE USR_ID = ?', user)[0][0]
        self.assertEqual([device], [d['ID'] for d in browser.method('SelectAllUserLayoutsDeviceDetailed')[0]['devices']])
        registered()[0].method('DeleteLayout', LayoutID=int(layout))
        self.assertEqual(1, len(browser.method('SelectAllUserLayouts')))
        self.assertEqual('"1"', browser.method('DeleteLayout', LayoutID=int(layout)))
        self.assertEqual([], browser.method('SelectAllUserLayouts'))

    def test_playlists(self):
        browser, _, user = registered(new_licence())
        layout = browser.method('AddNewLayout', LayoutTitle='Lobby')
        with sqlite3.connect(DATABASE) as db:
            rss = db.execute("INSERT INTO RSS (Logo, Channel_Title, Feed_Url, Language) VALUES ('logo.png', ?, 'http://feed.test', 'en')",
                             (unique('News'),)).lastrowid
        self.assertIn(rss, [r['ID'] for r in browser.method('SelectAllRSS')])
        browser.method('InsertUserLink', Link='http://example.test')
        link = browser.method('SelectAllUserFiles')[0]['ID']
        panel = {'Layout_ID': layout, 'Panel_No': '1'}
        browser.method('AddRSS', Seq='1', RSS_ID=str(rss), Recent='3', Interval='5', **panel)
        browser.method('AddImage', Seq='2', File_ID=str(link), Interval='5', **panel)
        browser.method('AddLink', Seq='3', File_ID=str(link), Interval='5', **panel)
        browser.method('AddVideo', Seq='4', File_ID=str(link), **panel)
        for seq, name in [(5, 'InsertNewLink'), (6, 'InsertText'), (7, 'InsertWebPage')]:
            self.assertTrue(browser.method(name, playlist={'Seq': seq, 'FileName': name, 'FileDesc': name + ' "quoted"', 'USR_LOT_ID': int(layout), 'PanelNo': 1, 'Interval': 3}))
        entries = browser.method('SelectUserPlaylistInPanel', Panel_ID='1', Layout_ID=layout)
        self.assertEqual(['R', 'I', 'H', 'V', 'H', 'T', 'W'], [e['PlayType'] for e in entries])
        self.assertEqual(('InsertText', 'InsertText "quoted"'), (entries[5]['FileName'], entries[5]['FileDesc']))
        self.assertTrue(browser.method('UpdatePlayList', Seq='9', Recent='0', Interval='8', PlayList_ID=str(entries[0]['ID'])))
        registered()[0].method('DeletePlayList', PlayListID=entries[0]['ID'])
        self.assertEqual('"1"', browser.method('DeletePlayList', PlayListID=entries[1]['ID']))
        entries = browser.method('SelectUserPlaylistInPanel', Panel_ID='1', Layout_ID=layout)
        self.assertEqual(['H', 'V', 'H', 'T', 'W', 'R'], [e['PlayType'] for e in entries])
        self.assertEqual(8, entries[-1]['Interval'])

    def test_devices(self):
        browser, _, user = registered(new_licence())
        devices = browser.method('SelectAllUserDevices', GRP_ID='0')
        self.assertEqual([d[0] for d in query('SELECT ID FROM User_Devices WHERE USR_ID = ? ORDER BY ID', user)], [d['ID'] for d in devices])
        self.assertEqual(['Offline', 'Offline'], [d['Status'] for d in devices])
        query("UPDATE User_Devices SET DeviceData = 'screen-1' WHERE ID = ?", devices[0]['ID'])
        self.assertEqual('screen-1', browser.method('SelectDeviceData', DEV_ID=str(devices[0]['ID'])).strip())
        self.assertEqual('1', browser.method('UpdateDevice', pDevice={'ID': devices[0]['ID'], 'ShutDownTimeString': '22:30', 'BG_Interval': 30}))
        self.assertTrue(browser.method('UpdateDev', pDev=[{'ID': devices[1]['ID'], 'ShutDownTimeString': '21:15', 'BG_Interval': 20}]))
        detailed = browser.method('SelectAllUserDevicesDetailed')
        self.assertEqual([('22:30', 30), ('21:15', 20)], [(d['ShutDownTimeString'], d['BG_Interval']) for d in detailed])

    def test_groups(self):
        browser, _, user = registered(new_licence())
        self.assertEqual('No Group', browser.method('SelectAllUserGroups')[0]['DeviceData'])
        self.assertEqual('1', browser.method('SaveGroup', GrpID=0, GrpName='Front', DML='I'))
        group = browser.method('SelectAllUserGroups')[1]['ID']
        browser.method('SaveGroup', GrpID=group, GrpName='Entrance', DML='U')
        self.assertEqual(['No Group', 'Entrance'], [g['DeviceData'] for g in browser.method('SelectAllUserGroups')])
        device = query('SELECT ID FROM User_Devices WHERE USR_ID = ?', user)[0][0]
        layout = int(browser.method('AddNewLayout', LayoutTitle='Lobby'))
        deleted = [browser.method('InsertSchedule', schedule={'LOT_ID': layout, 'SCD_Name': 'Gone', 'GRP_ID': g}) for g in (group, 0)]
        for schedule in deleted:
            browser.method('DeleteSchedule', SCD_ID=schedule)
        live = "SELECT COUNT(*) FROM User_Layout_Devices WHERE SDL_ID = ? AND (Deleted IS NULL OR Deleted = 'N')"
        self.assertTrue(browser.method('SaveDeviceGroup', plst=[{'ID': group, 'FIL_ID': device}]))
        self.assertEqual([device], [d['ID'] for d in browser.method('SelectAllUserDevices', GRP_ID=str(group))])
        self.assertEqual([(0,)], query(live, deleted[0]))  # a deleted schedule of the group is not given to the device
        browser.method('SaveGroup', GrpID=group, GrpName='Entrance', DML='D')
        self.assertEqual([(0,)], query(live, deleted[1]))  # nor a deleted one without a group when the group goes
        self.assertEqual(['No Group'], [g['DeviceData'] for g in browser.method('SelectAllUserGroups')])
        self.assertEqual([(None,)], query('SELECT GRP_ID FROM User_Devices WHERE ID = ?', device))

    def test_notifications(self):
        browser, _, user = registered(new_licence())
        devices = [d[0] for d in query('SELECT ID FROM User_Devices WHERE USR_ID = ? ORDER BY ID', user)]
        self.assertTrue(browser.method('InsertNotification', plst=[{'FIL_ID': devices[0], 'FileDesc': 'Closed at five', 'Interval': 10}, {'FIL_ID': devices[1]}]))
        notification, interval = query("SELECT ID, Interval FROM Notifications WHERE USR_ID = ? AND Description = 'Closed at five'", user)[0]
        self.assertEqual(10, interval)
        self.assertEqual(devices, [d[0] for d in query('SELECT USR_DEV_ID FROM User_Devices_Notifications WHERE NOT_ID = ? ORDER BY USR_DEV_ID', notification)])

    def test_schedules(self):
        browser, _, user = registered(new_licence())
        first, second = browser.method('AddNewLayout', LayoutTitle='Day'), browser.method('AddNewLayout', LayoutTitle='Night')
        browser.method('SaveUserLayout', LayoutID=second, LayoutType='2', LayoutTitle='Night')
        schedule = browser.method('InsertSchedule', schedule={'LOT_ID': int(first), 'SCD_Name': 'Mornings', 'From_Date_String': '01/12/2026',
                                                              'Start_Time_String': '01/12/2026 08:00 AM', 'Monday': True, 'GRP_ID': 0})
        self.assertEqual(schedule, browser.method('InsertSchedule', schedule={'SCD_ID': int(schedule), 'LOT_ID': int(second), 'SCD_Name': 'Evenings',
                                                                              'Friday': True, 'GRP_ID': 0}))
        other = registered(new_licence())[0]
        self.assertEqual('0', other.method('InsertSchedule', schedule={'SCD_ID': int(schedule), 'LOT_ID': int(second), 'SCD_Name': 'Other', 'GRP_ID': 0}))
        self.assertEqual('0', other.method('DeleteSchedule', SCD_ID=schedule))
        found = browser.method('GetScheduleByID', SCD_ID=schedule)
        self.assertEqual(('Evenings', True, False), (found['SCD_Name'], found['Friday'], found['Monday']))
        self.assertEqual(int(schedule), browser.method('GetSchedule', LOT_Type='2')['SCD_ID'])
        self.assertEqual([('Evenings', 'Night')], [(s['SCD_Name'], s['Layout_Title']) for s in browser.method('SelectAllUserSchedules')])
        self.assertEqual(2, len(query('SELECT ID FROM User_Layout_Devices WHERE SDL_ID = ? AND USR_LOT_ID = ?', schedule, second)))
        self.assertEqual('1', browser.method('DeleteSchedule', SCD_ID=schedule))
        self.assertEqual([], browser.method('SelectAllUserSchedules'))
        self.assertEqual(b'', urllib.request.urlopen(SERVICES + 'ScheduleFinder/GetSchedule(USR_ID=%d,LOT_Type=2)' % user).read())

    def test_without_a_session_the_methods_answer_empty(self):
        browser = Browser()
        self.assertEqual([], browser.method('SelectAllUserFiles'))
        self.assertEqual([], browser.method('SelectAllUserLayouts'))
        self.assertIsNone(browser.method('AddNewLayout', LayoutTitle='Lobby'))
        self.assertIsNone(browser.method('GetSchedule', LOT_Type='1')['SCD_ID'])
        self.assertFalse(browser.method('InsertWebPage', playlist={'FileName': 'x'}))
        self.assertFalse(browser.method('InsertNewLink', playlist={'FileName': 'x'}))
        self.assertFalse(browser.method('InsertText', playlist={'FileName': 'x'}))
        self.assertFalse(browser.method('UpdatePlayList', Seq='1', Recent='0', Interval='1', PlayList_ID='1'))


if __name__ == '__main__':
    unittest.main()
